/*
 * Receives a JSON result string, parses it with LitJson and forwards modulename, methodname and
 * result to AthenaSDK's callbackImp. Any parse or dispatch failure is logged and reported as
 * NOT_INIT.
 */
namespace AthenaSDKV4.Classes
{
    using LitJson;
    using System;
    using UnityEngine;

    public class AndroidCallAthenaSDK
    {
        public static AndroidCallAthenaSDK _mCBUnity;

        public static AndroidCallAthenaSDK getInstance()
        {
            if (_mCBUnity == null)
            {
                _mCBUnity = new AndroidCallAthenaSDK();
            }
            return _mCBUnity;
        }

        public void CallBack(string result)
        {
            try
            {
                Debug.Log("sdkcallandroid" + result);
                JsonData msg = JsonMapper.ToObject(result);
                if (AthenaSDK.getInstance().callbackImp != null)
                {
                    // The keys here are lower-case modulename and methodname, unlike moduleName
                    // and funcName in the iOS callback; a missing key throws into the catch.
                    AthenaSDK.getInstance().callbackImp.OnCallBack(msg["modulename"].ToString(), msg["methodname"].ToString(), msg["result"].ToString());
                }
            }
            catch (Exception exception)
            {
                Debug.Log(exception.Message);
                if (AthenaSDK.getInstance().callbackImp != null)
                {
                    AthenaSDK.getInstance().callbackImp.OnException(AthenaSDKErrorCode.NOT_INIT, exception.Message);
                }
            }
        }
    }
}
