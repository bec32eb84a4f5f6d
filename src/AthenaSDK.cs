/*
 * Routes game calls from Unity to a native SDK layer and passes native results back through a
 * registered callback. AthenaSDK is a lazily created singleton. Init stores the ICallBackManager
 * and wires the platform bridge: AthenaSDKCallAndroid on Android, AthenaSDKCallIOS on iPhone. Each
 * Invoke variant serializes its parameter dictionary to JSON with LitJson and forwards the module
 * name, function name and JSON text to that same bridge. On any other platform every call is a
 * no-op that returns 0, false, 0f or an empty string.
 */
namespace AthenaSDKV4
{
    using LitJson;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class AthenaSDK
    {
        /// <summary>
        /// The iOS and Android callback receivers read this field; while it is null, native results
        /// and parse errors are dropped without any report.
        /// </summary>
        public ICallBackManager callbackImp;
        /// <summary>
        /// Init sets this even on platforms with no bridge, so it reads true in the editor; none of
        /// the Invoke methods check it.
        /// </summary>
        private bool _isInitialized;
        private static AthenaSDK mOpenApi;
        public bool IsInitialized
        {
            get
            {
                return this._isInitialized;
            }
        }

        /// <summary>
        /// Creates the single instance on first call. The callback receivers and Init's error path
        /// read callbackImp through this method, so Init must be called on this same instance for
        /// callbacks to be found.
        /// </summary>
        public static AthenaSDK getInstance()
        {
            if (mOpenApi == null)
            {
                mOpenApi = new AthenaSDK();
            }
            return mOpenApi;
        }

        public void Init(string gameObjectName, ICallBackManager callback)
        {
            try
            {
                // Only the first non-null callback is kept; a later Init with a different callback
                // leaves the first one in place.
                if (this.callbackImp == null)
                {
                    this.callbackImp = callback;
                }
                // Android passes the receiving game object name to Java, and iPhone registers a
                // static native callback; neither branch runs on other platforms.
                if (Application.platform == RuntimePlatform.Android)
                {
                    AthenaSDKCallAndroid.getInstance().SetGameObject(gameObjectName);
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    AthenaSDKCallIOS.getInstance().SetCallBack();
                }
                this._isInitialized = true;
            }
            catch (Exception exception)
            {
                // When bridge setup fails, _isInitialized stays false and the failure is reported
                // as INIT_FAILED, but only if a callback was stored before the exception.
                if (AthenaSDK.getInstance().callbackImp != null)
                {
                    AthenaSDK.getInstance().callbackImp.OnException(AthenaSDKErrorCode.INIT_FAILED, exception.Message);
                }
            }
        }

        public void Invoke(string moduleName, string funcName, Dictionary<string, object> funcParams)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                // A null dictionary is sent as an empty string rather than the JSON text null,
                // while an empty dictionary is sent as {}.
                AthenaSDKCallAndroid.getInstance().Invoke(moduleName, funcName, (funcParams == null) ? "" : JsonMapper.ToJson(funcParams));
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                AthenaSDKCallIOS.getInstance().Invoke(moduleName, funcName, (funcParams == null) ? "" : JsonMapper.ToJson(funcParams));
            }
        }

        public int InvokeInt(string moduleName, string funcName, Dictionary<string, object> funcParams)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return AthenaSDKCallAndroid.getInstance().InvokeInt(moduleName, funcName, (funcParams == null) ? "" : JsonMapper.ToJson(funcParams));
            }
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return AthenaSDKCallIOS.getInstance().InvokeInt(moduleName, funcName, (funcParams == null) ? "" : JsonMapper.ToJson(funcParams));
            }
            // Returned outside Android and iPhone; it is the same 0 a real native call could
            // return.
            return 0;
        }

        public bool InvokeBool(string moduleName, string funcName, Dictionary<string, object> funcParams)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return AthenaSDKCallAndroid.getInstance().InvokeBool(moduleName, funcName, (funcParams == null) ? "" : JsonMapper.ToJson(funcParams));
            }
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return AthenaSDKCallIOS.getInstance().InvokeBool(moduleName, funcName, (funcParams == null) ? "" : JsonMapper.ToJson(funcParams));
            }
            return false;
        }
        public float InvokeFloat(string moduleName, string funcName, Dictionary<string, object> funcParams)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return AthenaSDKCallAndroid.getInstance().InvokeFloat(moduleName, funcName, (funcParams == null) ? "" : JsonMapper.ToJson(funcParams));
            }
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return AthenaSDKCallIOS.getInstance().InvokeFloat(moduleName, funcName, (funcParams == null) ? "" : JsonMapper.ToJson(funcParams));
            }
            return 0f;
        }

        public string InvokeString(string moduleName, string funcName, Dictionary<string, object> funcParams)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return AthenaSDKCallAndroid.getInstance().InvokeString(moduleName, funcName, (funcParams == null) ? "" : JsonMapper.ToJson(funcParams));
            }
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return AthenaSDKCallIOS.getInstance().InvokeString(moduleName, funcName, (funcParams == null) ? "" : JsonMapper.ToJson(funcParams));
            }
            return "";
        }

        public void OpenLog(bool isShow)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                AthenaSDKCallAndroid.getInstance().OpenLog(isShow);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                AthenaSDKCallIOS.getInstance().OpenLog(isShow);
            }
        }

        /// <summary>
        /// Passes the module name to the bridge unchanged; what forbidding a module does is decided
        /// on the native side.
        /// </summary>
        public void ForbidMoudle(string moduleName)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                AthenaSDKCallAndroid.getInstance().ForbidMoudle(moduleName);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                AthenaSDKCallIOS.getInstance().ForbidMoudle(moduleName);
            }
        }
    }
}
