/*
 * Tests the bridge on the Android, iOS and editor platforms against the stubbed engine and native
 * class. Each test calls Start, which sets the platform, puts the receiver on a "Game" object and
 * initializes the singleton with a Recorder. The Recorder keeps every callback and exception as
 * one string. Android and iOS inherit the shared tests from NativeBridgeTests and add their own.
 * AssertTyped checks the four typed calls against one expected string: the int and float results
 * equal its length, the bool tells whether it is non-empty, and the string result equals it.
 */
namespace AthenaSDKV4.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using AthenaSDKV4.Classes;
    using UnityEngine;
    using Xunit;

    // Each test runs in a process of its own (tests/run): the bridge keeps static state.
    public class Recorder : ICallBackManager
    {
        /// <summary>
        /// Entries are kept in arrival order, so a test comparing the whole list checks both
        /// content and order; a callback is stored as "module function result" and an exception as
        /// "code message".
        /// </summary>
        public readonly List<string> Calls = new List<string>();

        public void OnCallBack(string moduleName, string funcName, string result)
        {
            this.Calls.Add(moduleName + " " + funcName + " " + result);
        }

        public void OnException(int code, string msg)
        {
            this.Calls.Add(code + " " + msg);
        }
    }

    /// <summary>
    /// Plays the engine's and the game's part on the platform that a derived class names.
    /// </summary>
    public abstract class Bridge
    {
        /// <summary>
        /// The tests expect Pay to reach the native side as exactly this text: keys in insertion
        /// order and the price as a bare number, 33 characters long.
        /// </summary>
        protected const string PayJson = "{\"productId\":\"gold_60\",\"price\":6}";
        /// <summary>
        /// Static and shared by all tests, which only read it.
        /// </summary>
        protected static readonly Dictionary<string, object> Pay = new Dictionary<string, object>
        {
            { AthenaSDKPlatform.KEY_PRODUCT_ID, "gold_60" },
            { AthenaSDKPlatform.KEY_PRICE, 6 }
        };
        private readonly RuntimePlatform platform;

        protected Bridge(RuntimePlatform platform)
        {
            this.platform = platform;
        }

        /// <summary>
        /// Fetched on each access rather than stored, so every test works on the one singleton.
        /// </summary>
        protected AthenaSDK sdk
        {
            get
            {
                return AthenaSDK.getInstance();
            }
        }

        /// <summary>
        /// Order matters here: the platform is set before Init, and the receiver object exists
        /// under the same name that Init is given.
        /// </summary>
        protected Recorder Start()
        {
            Application.platform = this.platform;
            new GameObject("Game").AddComponent<AndroidCallAthenaSDKBehaviour>();
            Recorder recorder = new Recorder();
            this.sdk.Init("Game", recorder);
            return recorder;
        }

        protected void AssertTyped(string moduleName, string expected)
        {
            // With PayJson the expected results are 33, true, 33 and PayJson itself; with "" they
            // are 0, false, 0 and "".
            Assert.Equal(expected.Length, this.sdk.InvokeInt(moduleName, AthenaSDKTools.FUNC_GET_VERSION_CODE, Pay));
            Assert.Equal(expected.Length > 0, this.sdk.InvokeBool(moduleName, AthenaSDKTools.FUNC_JAIBREAK, Pay));
            Assert.Equal(expected.Length, this.sdk.InvokeFloat(moduleName, AthenaSDKTools.FUNC_SET_SCREEN_LIGHT, Pay));
            Assert.Equal(expected, this.sdk.InvokeString(moduleName, AthenaSDKTools.FUNC_GET_DATA, Pay));
        }
    }

    /// <summary>
    /// The jobs that run alike on the Android and the iOS path.
    /// </summary>
    public abstract class NativeBridgeTests : Bridge
    {
        protected NativeBridgeTests(RuntimePlatform platform) : base(platform)
        {
        }

        [Fact]
        public void InvokeAnswerReachesTheFirstHandler()
        {
            Recorder first = this.Start();
            Recorder second = new Recorder();
            // A second Init with a new Recorder; the asserts below expect answers to keep going to
            // the first Recorder, so the second Init does not replace the handler.
            this.sdk.Init("Game", second);
            this.sdk.Invoke(AthenaSDKPlatform.MODULE_NAME, AthenaSDKPlatform.FUNC_PAY, Pay);
            // Null params are expected to come back as an empty result, hence the trailing space
            // in "platform login ".
            this.sdk.Invoke(AthenaSDKPlatform.MODULE_NAME, AthenaSDKPlatform.FUNC_LOGIN, null);
            Assert.True(this.sdk.IsInitialized);
            Assert.Equal(new[] { "platform pay " + PayJson, "platform login " }, first.Calls);
            Assert.Empty(second.Calls);
        }

        [Fact]
        public void TypedInvokesReturnTheNativeAnswer()
        {
            this.Start();
            this.AssertTyped(AthenaSDKTools.MODULE_NAME, PayJson);
        }

        [Fact]
        public void ForbiddenModuleIsDropped()
        {
            Recorder recorder = this.Start();
            // After forbidding, the advert invoke is expected to produce no callback while stats
            // still answers, and the typed calls on the forbidden module give the empty-string
            // results.
            this.sdk.ForbidMoudle(AthenaSDKAdVert.MODULE_NAME);
            this.sdk.Invoke(AthenaSDKAdVert.MODULE_NAME, AthenaSDKAdVert.FUNC_TRACK, Pay);
            this.sdk.Invoke(AthenaSDKStats.MODULE_NAME, AthenaSDKStats.FUNC_REPORT, Pay);
            Assert.Equal(new[] { "stats report " + PayJson }, recorder.Calls);
            this.AssertTyped(AthenaSDKAdVert.MODULE_NAME, "");
        }
    }

    public class AndroidTests : NativeBridgeTests
    {
        public AndroidTests() : base(RuntimePlatform.Android)
        {
        }

        [Fact]
        public void OpenLogTurnsTheNativeLogOnAndOff()
        {
            this.Start();
            // Output is redirected only after Start, so only the lines from the calls below are
            // captured; the version-code call is logged while the log is on and the version-name
            // call is not.
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            this.sdk.OpenLog(true);
            this.sdk.InvokeInt(AthenaSDKTools.MODULE_NAME, AthenaSDKTools.FUNC_GET_VERSION_CODE, null);
            this.sdk.OpenLog(false);
            this.sdk.InvokeInt(AthenaSDKTools.MODULE_NAME, AthenaSDKTools.FUNC_GET_VERSION_NAME, null);
            Assert.Contains(AthenaSDKTools.FUNC_GET_VERSION_CODE, output.ToString());
            Assert.DoesNotContain(AthenaSDKTools.FUNC_GET_VERSION_NAME, output.ToString());
        }

        [Fact]
        public void MessageThatIsNotJsonOrLacksAKeyGivesException()
        {
            Recorder recorder = this.Start();
            // Messages go straight to the receiver as the native side would send them; a non-JSON
            // string and an object lacking "methodname" are each expected to give one exception
            // with code NOT_INIT.
            GameObject.Find("Game").SendMessage("CallBack", "not json");
            GameObject.Find("Game").SendMessage("CallBack", "{\"modulename\":\"platform\",\"result\":\"\"}");
            Assert.Equal(2, recorder.Calls.Count);
            Assert.All(recorder.Calls, call => Assert.StartsWith(AthenaSDKErrorCode.NOT_INIT + " ", call));
        }
    }

    public class IosTests : NativeBridgeTests
    {
        public IosTests() : base(RuntimePlatform.IPhonePlayer)
        {
        }

        [Fact]
        public void InitWithoutTheNativeFunctionsReportsInitFailed()
        {
            // Routes the bridge assembly's native imports to libc, which loads but lacks the SDK
            // functions, so Init is expected to fail; a resolver can be set only once per
            // assembly, which the per-process runs allow.
            NativeLibrary.SetDllImportResolver(typeof(AthenaSDK).Assembly, (name, assembly, path) => NativeLibrary.Load("libc.so.6"));
            Recorder recorder = this.Start();
            Assert.False(this.sdk.IsInitialized);
            Assert.StartsWith(AthenaSDKErrorCode.INIT_FAILED + " ", Assert.Single(recorder.Calls));
        }
    }

    public class EditorTests : Bridge
    {
        public EditorTests() : base(RuntimePlatform.WindowsEditor)
        {
        }

        [Fact]
        public void EveryCallDoesNothing()
        {
            // On the editor nothing is expected to reach the Recorder, and every typed call is
            // expected to return its default.
            Recorder recorder = this.Start();
            this.sdk.Invoke(AthenaSDKPlatform.MODULE_NAME, AthenaSDKPlatform.FUNC_PAY, Pay);
            Assert.Empty(recorder.Calls);
            this.AssertTyped(AthenaSDKTools.MODULE_NAME, "");
        }
    }
}
