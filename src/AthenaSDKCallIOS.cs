/*
 * Bridges AthenaSDK calls to native iOS code linked into the app through __Internal P/Invoke entry
 * points, one for each call shape. Results that the native side sends back later arrive as a JSON
 * string in the static CallbackFunction. That method parses moduleName, funcName and result and
 * forwards them to AthenaSDK's callbackImp. SetCallBack must run before any such result can
 * arrive; AthenaSDK.Init calls it on iPhone.
 */
namespace AthenaSDKV4
{
    using System;
    using System.Runtime.InteropServices;
    using UnityEngine;

    public class AthenaSDKCallIOS
    {
        private static AthenaSDKCallIOS mCallIOS;

        /// <summary>
        /// Keeps the delegate handed to native code reachable, so it is not garbage collected while
        /// native code still holds its pointer.
        /// </summary>
        private static CCallback cb;

        public delegate void CCallback(string msg);
        [DllImport("__Internal")]
        private static extern void _setCallBack(CCallback cb);
        [DllImport("__Internal")]
        private static extern void _invoke(string module_name, string func_name, string paramsJson);
        [DllImport("__Internal")]
        private static extern int _invokeInt(string module_name, string func_name, string paramsJson);
        [DllImport("__Internal")]
        private static extern float _invokeFloat(string module_name, string func_name, string paramsJson);
        [DllImport("__Internal")]
        private static extern bool _invokeBool(string module_name, string func_name, string paramsJson);
        [DllImport("__Internal")]
        private static extern string _invokeString(string module_name, string func_name, string paramsJson);
        [DllImport("__Internal")]
        private static extern void _openLog(bool isShow);
        [DllImport("__Internal")]
        private static extern void _forbidMoudle(string moduleName);

        public static AthenaSDKCallIOS getInstance()
        {
            if (mCallIOS == null)
            {
                mCallIOS = new AthenaSDKCallIOS();
            }
            return mCallIOS;
        }
        /// <summary>
        /// The attribute lets AOT builds expose this method to native code as a plain function
        /// pointer, which requires the method to be static.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(CCallback))]
        private static void CallbackFunction(string msg)
        {
            try
            {
                Debug.Log("CJsb by c++.." + msg);
                // Expects an object such as
                // {"moduleName":"platform","funcName":"login","result":...}; malformed JSON or a
                // missing key throws into the catch below.
                LitJson.JsonData json = LitJson.JsonMapper.ToObject(msg);
                if (AthenaSDK.getInstance().callbackImp != null)
                {
                    AthenaSDK.getInstance().callbackImp.OnCallBack(json["moduleName"].ToString(), json["funcName"].ToString(), json["result"].ToString());
                }
            }
            catch (Exception exception)
            {
                Debug.Log(exception.Message);
                if (AthenaSDK.getInstance().callbackImp != null)
                {
                    // Any parse or dispatch failure is reported as NOT_INIT, including an
                    // exception thrown by OnCallBack itself.
                    AthenaSDK.getInstance().callbackImp.OnException(AthenaSDKErrorCode.NOT_INIT, exception.Message);
                }
            }
        }

        public void Invoke(string moduleName, string funcName, string paramsJson)
        {
            try{
                // Exceptions from the native call are swallowed without logging, unlike in the
                // Android bridge.
                _invoke(moduleName, funcName, paramsJson);
            }catch(Exception){
            }
        }

        public int InvokeInt(string moduleName, string funcName, string paramsJson)
        {
            try{
                return _invokeInt(moduleName, funcName, paramsJson);
            }catch(Exception){
            }
            return 0;
        }

        public float InvokeFloat(string moduleName, string funcName, string paramsJson)
        {
            try{
                return _invokeFloat(moduleName, funcName, paramsJson);
            }catch(Exception){
            }
            // When the native call throws, this returns 0, converted to 0f.
            return 0;
        }

        public string InvokeString(string moduleName, string funcName, string paramsJson)
        {
            try{
                return _invokeString(moduleName, funcName, paramsJson);
            }catch(Exception){
            }
            return "";
        }
        public bool InvokeBool(string moduleName, string funcName, string paramsJson)
        {
            try{
                return _invokeBool(moduleName, funcName, paramsJson);
            }catch(Exception){
            }
            return false;
        }

        public void OpenLog(bool isShow)
        {
            try{
                _openLog(isShow);
            }catch(Exception){
            }
        }

        public void ForbidMoudle(string moduleName)
        {
            try{
                _forbidMoudle(moduleName);
            }catch(Exception){
            }
        }

        /// <summary>
        /// Each call stores a new delegate in cb before registering it, so the delegate native code
        /// holds is always the one kept alive.
        /// </summary>
        public void SetCallBack()
        {
            Debug.Log("SuperSDK UnityCallIOS SetCallBack To C++");
            cb = new CCallback(AthenaSDKCallIOS.CallbackFunction);
            _setCallBack(cb);
        }
    }
}
