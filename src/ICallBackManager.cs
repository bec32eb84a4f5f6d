/*
 * The game implements this: OnCallBack receives module, function and result strings, and
 * OnException receives an AthenaSDKErrorCode value and a message.
 */
namespace AthenaSDKV4
{
    public interface ICallBackManager
    {
        void OnCallBack(string moduleName, string funcName, string result);
        void OnException(int code, string msg);
    }
}
