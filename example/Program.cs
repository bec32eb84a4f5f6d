/*
 * Runs the bridge as a console program, playing both the engine and the game. It picks the
 * platform from the first argument and places the receiver component on a GameObject. It
 * initializes the singleton under that object's name with a Program instance, which prints every
 * callback and exception. It then sends a pay request, the four typed calls and a call to a module
 * forbidden just before it, printing each typed result.
 */
namespace AthenaSDKV4.Example
{
    using System;
    using System.Collections.Generic;
    using AthenaSDKV4.Classes;
    using UnityEngine;

    /// <summary>
    /// Plays the engine's and the game's part: the platform comes from the first argument (android,
    /// ios, anything else the editor), and every answer the bridge gives is printed.
    /// </summary>
    public class Program : ICallBackManager
    {
        /// <summary>
        /// Receives each answer the bridge hands back, with module, function and result as separate
        /// strings; here it only prints them.
        /// </summary>
        public void OnCallBack(string moduleName, string funcName, string result)
        {
            Console.WriteLine("OnCallBack " + moduleName + " " + funcName + " " + result);
        }

        public void OnException(int code, string msg)
        {
            Console.WriteLine("OnException " + code + " " + msg);
        }

        public static void Main(string[] args)
        {
            // With no argument the string is empty and falls through to the editor, as does any
            // value other than exactly "android" or "ios": "Android" also gives the editor.
            string platform = args.Length > 0 ? args[0] : "";
            Application.platform = platform == "android" ? RuntimePlatform.Android : platform == "ios" ? RuntimePlatform.IPhonePlayer : RuntimePlatform.WindowsEditor;
            // As a scene would: the receiver of the Android side's answers sits on the GameObject named in Init.
            new GameObject("AthenaSDK").AddComponent<AndroidCallAthenaSDKBehaviour>();

            AthenaSDK sdk = AthenaSDK.getInstance();
            // Init runs before OpenLog and every Invoke; IsInitialized is printed right after so
            // the outcome of Init shows before any call.
            sdk.Init("AthenaSDK", new Program());
            Console.WriteLine("IsInitialized " + sdk.IsInitialized);
            sdk.OpenLog(true);

            // Values are typed object because the price is an int while the other entries are
            // strings.
            Dictionary<string, object> pay = new Dictionary<string, object>
            {
                { AthenaSDKPlatform.KEY_PRODUCT_ID, "gold_60" },
                { AthenaSDKPlatform.KEY_PRODUCT_NAME, "60 gold" },
                { AthenaSDKPlatform.KEY_PRICE, 6 },
                { AthenaSDKPlatform.KEY_ROLE_ID, "1001" },
                { AthenaSDKPlatform.KEY_SERVER_ID, "s1" }
            };
            sdk.Invoke(AthenaSDKPlatform.MODULE_NAME, AthenaSDKPlatform.FUNC_PAY, pay);

            // One single-entry dictionary serves all four typed calls, which differ only in the
            // return type asked for.
            Dictionary<string, object> key = new Dictionary<string, object> { { AthenaSDKTools.KEY, "lang" } };
            Console.WriteLine("InvokeInt " + sdk.InvokeInt(AthenaSDKTools.MODULE_NAME, AthenaSDKTools.FUNC_GET_VERSION_CODE, key));
            Console.WriteLine("InvokeBool " + sdk.InvokeBool(AthenaSDKTools.MODULE_NAME, AthenaSDKTools.FUNC_JAIBREAK, key));
            Console.WriteLine("InvokeFloat " + sdk.InvokeFloat(AthenaSDKTools.MODULE_NAME, AthenaSDKTools.FUNC_SET_SCREEN_LIGHT, key));
            Console.WriteLine("InvokeString " + sdk.InvokeString(AthenaSDKTools.MODULE_NAME, AthenaSDKTools.FUNC_GET_DATA, key));

            // Forbidding comes first so that the track call below goes to a module that is already
            // forbidden.
            sdk.ForbidMoudle(AthenaSDKAdVert.MODULE_NAME);
            sdk.Invoke(AthenaSDKAdVert.MODULE_NAME, AthenaSDKAdVert.FUNC_TRACK, new Dictionary<string, object> { { AthenaSDKAdVert.KEY_EVENT_ID, "pay_done" } });
            Console.WriteLine("done");
        }
    }
}
