/* Stand-in for the native iOS SDK functions that the app links in and the bridge imports from
 * "__Internal"; the real SDK is not here. The build compiles it into lib__Internal.so, where .NET's
 * DllImport finds it. Every answer is computed from the call: _invoke answers through the callback,
 * the typed calls return the params string, its length or whether it is non-empty. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef void (*CCallback)(const char *msg);

static CCallback callback;
static int isShowLog;
static char **forbiddenModules;
static size_t forbiddenCount;

static void logCall(const char *call, const char *moduleName, const char *funcName, const char *paramsJson)
{
    if (isShowLog)
    {
        printf("[native] %s %s %s %s\n", call, moduleName, funcName, paramsJson);
        fflush(stdout);
    }
}

static int take(const char *call, const char *moduleName, const char *funcName, const char *paramsJson)
{
    logCall(call, moduleName, funcName, paramsJson);
    for (size_t i = 0; i < forbiddenCount; i++)
    {
        if (strcmp(forbiddenModules[i], moduleName) == 0)
        {
            return 0;
        }
    }
    return 1;
}

/* Writes s as a JSON string at out and returns the end; out needs 6 * strlen(s) + 2 bytes. */
static char *putJsonString(char *out, const char *s)
{
    *out++ = '"';
    for (; *s; s++)
    {
        unsigned char c = (unsigned char)*s;
        if (c == '"' || c == '\\')
        {
            *out++ = '\\';
            *out++ = c;
        }
        else if (c < 0x20)
        {
            out += sprintf(out, "\\u%04x", c);
        }
        else
        {
            *out++ = c;
        }
    }
    *out++ = '"';
    return out;
}

void _setCallBack(CCallback cb)
{
    callback = cb;
}

void _invoke(const char *moduleName, const char *funcName, const char *paramsJson)
{
    if (!take("_invoke", moduleName, funcName, paramsJson) || callback == NULL)
    {
        return;
    }
    char *msg = malloc(6 * (strlen(moduleName) + strlen(funcName) + strlen(paramsJson)) + 64);
    char *out = msg + sprintf(msg, "{\"moduleName\":");
    out = putJsonString(out, moduleName);
    out += sprintf(out, ",\"funcName\":");
    out = putJsonString(out, funcName);
    out += sprintf(out, ",\"result\":");
    out = putJsonString(out, paramsJson);
    strcpy(out, "}");
    callback(msg);
    free(msg);
}

int _invokeInt(const char *moduleName, const char *funcName, const char *paramsJson)
{
    return take("_invokeInt", moduleName, funcName, paramsJson) ? (int)strlen(paramsJson) : 0;
}

float _invokeFloat(const char *moduleName, const char *funcName, const char *paramsJson)
{
    return take("_invokeFloat", moduleName, funcName, paramsJson) ? (float)strlen(paramsJson) : 0.0f;
}

/* A C# bool crosses as a 4-byte int, both ways. */
int _invokeBool(const char *moduleName, const char *funcName, const char *paramsJson)
{
    return take("_invokeBool", moduleName, funcName, paramsJson) && paramsJson[0] != '\0';
}

/* The marshaller frees the returned copy. */
char *_invokeString(const char *moduleName, const char *funcName, const char *paramsJson)
{
    return strdup(take("_invokeString", moduleName, funcName, paramsJson) ? paramsJson : "");
}

void _openLog(int isShow)
{
    isShowLog = isShow;
    logCall("_openLog", isShow ? "true" : "false", "", "");
}

void _forbidMoudle(const char *moduleName)
{
    logCall("_forbidMoudle", moduleName, "", "");
    forbiddenModules = realloc(forbiddenModules, (forbiddenCount + 1) * sizeof(char *));
    forbiddenModules[forbiddenCount++] = strdup(moduleName);
}
