namespace AthenaSDKV4.Classes
{
    using UnityEngine;

    /// <summary>
    /// Put on the GameObject whose name the game gives to AthenaSDK.Init: the native Android side
    /// answers with UnitySendMessage to its CallBack, which hands the message to AndroidCallAthenaSDK.
    /// </summary>
    public class AndroidCallAthenaSDKBehaviour : MonoBehaviour
    {
        public void CallBack(string result)
        {
            AndroidCallAthenaSDK.getInstance().CallBack(result);
        }
    }
}
