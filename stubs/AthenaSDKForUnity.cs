// Stand-in for the native Android SDK class com.athensdk.unity.AthenaSDKForUnity, which the bridge
// reaches through AndroidJavaObject; the real SDK is not here. Every answer is computed from the call:
// invoke answers with UnitySendMessage, the typed calls return the params string, its length or
// whether it is non-empty.
namespace com.athensdk.unity
{
    using System;
    using System.Collections.Generic;
    using LitJson;
    using UnityEngine;

    public class AthenaSDKForUnity
    {
        private static string gameObjectName;
        private static string methodName;
        private static bool isShowLog;
        private static readonly HashSet<string> forbiddenModules = new HashSet<string>();

        public static void setGameObject(string objectName, string callbackMethod)
        {
            Log("setGameObject " + objectName + " " + callbackMethod);
            gameObjectName = objectName;
            methodName = callbackMethod;
        }

        public static void invoke(string moduleName, string funcName, string paramsJson)
        {
            if (Take("invoke", moduleName, funcName, paramsJson))
            {
                Dictionary<string, string> msg = new Dictionary<string, string>
                {
                    { "modulename", moduleName },
                    { "methodname", funcName },
                    { "result", paramsJson }
                };
                UnitySendMessage(gameObjectName, methodName, JsonMapper.ToJson(msg));
            }
        }

        public static int invokeInt(string moduleName, string funcName, string paramsJson)
        {
            return Take("invokeInt", moduleName, funcName, paramsJson) ? paramsJson.Length : 0;
        }

        public static float invokeFloat(string moduleName, string funcName, string paramsJson)
        {
            return Take("invokeFloat", moduleName, funcName, paramsJson) ? paramsJson.Length : 0f;
        }

        public static string invokeString(string moduleName, string funcName, string paramsJson)
        {
            return Take("invokeString", moduleName, funcName, paramsJson) ? paramsJson : "";
        }

        public static bool invokeBool(string moduleName, string funcName, string paramsJson)
        {
            return Take("invokeBool", moduleName, funcName, paramsJson) && paramsJson.Length > 0;
        }

        public static void openLog(bool isShow)
        {
            isShowLog = isShow;
            Log("openLog " + isShow);
        }

        public static void forbidMoudle(string moduleName)
        {
            Log("forbidMoudle " + moduleName);
            forbiddenModules.Add(moduleName);
        }

        private static bool Take(string call, string moduleName, string funcName, string paramsJson)
        {
            Log(call + " " + moduleName + " " + funcName + " " + paramsJson);
            return !forbiddenModules.Contains(moduleName);
        }

        private static void Log(string line)
        {
            if (isShowLog)
            {
                Console.WriteLine("[native] " + line);
            }
        }

        private static void UnitySendMessage(string objectName, string method, string message)
        {
            GameObject gameObject = GameObject.Find(objectName);
            if (gameObject != null)
            {
                gameObject.SendMessage(method, message);
            }
        }
    }
}
