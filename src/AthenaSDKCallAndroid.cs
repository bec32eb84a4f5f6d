/*
 * Bridges AthenaSDK calls to a Java class on Android through one AndroidJavaObject, created when
 * the singleton is first built. Every public method calls the matching static Java method with the
 * module name, function name and JSON text. It catches any exception from the JNI call, logs it
 * and returns the type's default value. SetGameObject gives Java the receiving object name
 * together with the fixed method name CallBack.
 */
namespace AthenaSDKV4
{
    using System;
    using UnityEngine;

    public class AthenaSDKCallAndroid
    {
        /// <summary>
        /// Sent to Java alongside the game object name in SetGameObject; its value matches the name
        /// of AndroidCallAthenaSDK.CallBack.
        /// </summary>
        private string methodName;
        /// <summary>
        /// Used only for CallStatic, so calls go to static Java methods and the instance itself
        /// carries no state they depend on.
        /// </summary>
        private AndroidJavaObject athenaSDKForUnity;
        private static AthenaSDKCallAndroid mCallAndroid;

        /// <summary>
        /// Private so that the one instance comes from getInstance; the Java object is created once
        /// here and reused for every later call.
        /// </summary>
        private AthenaSDKCallAndroid()
        {
            this.methodName = "CallBack";
            // On other platforms athenaSDKForUnity stays null, so every method here is a no-op that
            // returns 0, 0f, "" or false.
            if (Application.platform == RuntimePlatform.Android)
            {
                this.athenaSDKForUnity = new AndroidJavaObject("com.athensdk.unity.AthenaSDKForUnity", new object[0]);
            }
        }

        public static AthenaSDKCallAndroid getInstance()
        {
            if (mCallAndroid == null)
            {
                mCallAndroid = new AthenaSDKCallAndroid();
            }
            return mCallAndroid;
        }

        /// <summary>
        /// Called from AthenaSDK.Init; it does nothing while athenaSDKForUnity is null.
        /// </summary>
        public void SetGameObject(string ObjectName)
        {
            if (this.athenaSDKForUnity != null)
            {
                this.athenaSDKForUnity.CallStatic("setGameObject", new object[] { ObjectName, this.methodName });
            }
        }

        public void Invoke(string moduleName, string funcName, string paramsJson)
        {
            try{
                if (this.athenaSDKForUnity != null)
                {
                    this.athenaSDKForUnity.CallStatic("invoke", new object[] { moduleName, funcName, paramsJson});
                }
            }catch(Exception e){
                // Logs the JNI failure and swallows it, so Invoke never throws back to AthenaSDK
                // callers.
                Debug.Log("Android方法调用出错："+e.Message);
            }
        }

        public int InvokeInt(string moduleName, string funcName, string paramsJson)
        {
            try{
                if (this.athenaSDKForUnity != null)
                {
                    // The generic argument fixes the expected Java return type; if the call fails
                    // for any reason, the catch logs it and 0 is returned below.
                    return this.athenaSDKForUnity.CallStatic<int>("invokeInt", new object[] { moduleName, funcName, paramsJson });
                }
            }catch(Exception e){
                Debug.Log("Android方法调用出错："+e.Message);
            }
            return 0;
        }

        public float InvokeFloat(string moduleName, string funcName, string paramsJson)
        {
            try{
                if (this.athenaSDKForUnity != null)
                {
                    return this.athenaSDKForUnity.CallStatic<float>("invokeFloat", new object[] { moduleName, funcName, paramsJson});
                }
            }catch(Exception e){
                Debug.Log("Android方法调用出错："+e.Message);
            }
            return 0f;
        }

        public string InvokeString(string moduleName, string funcName, string paramsJson)
        {
            try{
                if (this.athenaSDKForUnity != null)
                {
                    // A failed call yields an empty string, the same value AthenaSDK returns
                    // off-device.
                    return this.athenaSDKForUnity.CallStatic<string>("invokeString", new object[] { moduleName, funcName, paramsJson});
                }
            }catch(Exception e){
                Debug.Log("Android方法调用出错："+e.Message);
            }
            return "";
        }

        public bool InvokeBool(string moduleName, string funcName, string paramsJson)
        {
            try{
                if (this.athenaSDKForUnity != null)
                {
                    return this.athenaSDKForUnity.CallStatic<bool>("invokeBool", new object[] { moduleName, funcName, paramsJson});
                }
            }catch(Exception e){
                Debug.Log("Android方法调用出错："+e.Message);
            }
            return false;
        }

        public void OpenLog(bool isShow)
        {
            try{
                if (this.athenaSDKForUnity != null)
                {
                    this.athenaSDKForUnity.CallStatic("openLog", new object[] { isShow});
                }
            }catch(Exception e){
                Debug.Log("Android方法调用出错："+e.Message);
            }
        }

        public void ForbidMoudle(string moduleName)
        {
            try{
                if (this.athenaSDKForUnity != null)
                {
                    // The module name is forwarded unchanged, and nothing on this side records
                    // which modules have been forbidden.
                    this.athenaSDKForUnity.CallStatic("forbidMoudle", new object[] { moduleName });
                }
            }catch(Exception e){
                Debug.Log("Android方法调用出错："+e.Message);
            }
        }
    }
}
