/*
 * Defines the string and integer constants that callers pass to AthenaSDK.Invoke and its typed
 * variants, and that come back through ICallBackManager. Each module class pairs a MODULE_NAME,
 * used as moduleName, with FUNC_ values used as funcName and KEY_ values used as keys of the
 * funcParams dictionary, which is serialized to JSON before it reaches native code. For example,
 * Invoke(AthenaSDKPlatform.MODULE_NAME, AthenaSDKPlatform.FUNC_PAY, params) sends module
 * "platform" and function "pay", with params keyed by KEY_PRICE, KEY_PRODUCT_ID and similar keys.
 * Values travel as plain strings, so renaming a constant is harmless but changing its value
 * changes what native code receives.
 */
namespace AthenaSDKV4
{
    /// <summary>
    /// These codes are the first argument of ICallBackManager.OnException. AthenaSDK.Init reports
    /// INIT_FAILED when bridge setup throws, and both callback receivers report NOT_INIT when a
    /// native result cannot be parsed or dispatched. All values are negative, so none of them
    /// equals AthenaSDKConstants.SUCCESS.
    /// </summary>
    public class AthenaSDKErrorCode
    {
        /// <summary>
        /// SDK初始化失败
        /// </summary>
        public const int INIT_FAILED = -2;
        /// <summary>
        /// 登录失败
        /// </summary>
        public const int LOGIN_FAILED = -3;
        /// <summary>
        /// 登出失败
        /// </summary>
        public const int LOGOUT_FAILED = -4;
        /// <summary>
        /// 检查快速登录失败
        /// </summary>
        public const int HAS_FASTLOGIN_FAILED = -5;
        /// <summary>
        /// 获取支持基类型失败
        /// </summary>
        public const int GET_LOGOUT_TYPE_FAILED = -6;
        /// <summary>
        /// 支付失败
        /// </summary>
        public const int PAY_FAILED = -7;
        /// <summary>
        /// 未初始化SDK或初始化失败时被调用
        /// </summary>
        public const int NOT_INIT = -100;
    }

    /// <summary>
    /// Neither bridge compares anything against this value; checking a result string against it is
    /// left to the ICallBackManager implementation.
    /// </summary>
    public class AthenaSDKConstants
    {
        /// <summary>
        /// 调用成功
        /// </summary>
        public const int SUCCESS = 1;
    }

    /// <summary>
    /// Parameters for the advert module. Its KEY_EVENT_ID has the same value as those in
    /// AthenaSDKPlatform and AthenaSDKStats, and only the module name keeps them apart.
    /// </summary>
    public class AthenaSDKAdVert
    {
        public const string MODULE_NAME = "advert";

        public const string FUNC_TRACK = "track";

        public const string KEY_EVENT_ID = "event_id";
    }

    /// <summary>
    /// Config and AthenaSDKForYZ share the function name getValue and the key name key; only
    /// MODULE_NAME tells the two apart in what is sent.
    /// </summary>
    public class AthenaSDKConfig
    {
        public const string MODULE_NAME = "config";

        public const string FUNC_GET_VALUE = "getValue";

        public const string KEY = "key";

        public const string KEY_YZ_GAME_ID = "yz_game_id";

        public const string KEY_EXTEND = "extend";

        /// <summary>
        /// KEY_EXT2 to KEY_EXT4 follow KEY_EXTEND, whose value is extend with no number.
        /// </summary>
        public const string KEY_EXT2 = "extend2";
        public const string KEY_EXT3 = "extend3";
        public const string KEY_EXT4 = "extend4";
    }

    public class AthenaSDKPlatform
    {
        /// <summary>
        /// FUNC_REPORT in this class and in AthenaSDKStats share the value report and differ only
        /// by module name.
        /// </summary>
        public const string MODULE_NAME = "platform";

        /// <summary>
        /// This init is a module call sent through Invoke; it is separate from AthenaSDK.Init,
        /// which only wires the bridge.
        /// </summary>
        public const string FUNC_INIT = "init";

        public const string FUNC_LOGIN = "login";

        public const string FUNC_LOGOUT = "logout";

        public const string FUNC_PAY = "pay";

        public const string FUNC_EXIT = "exit";

        /// <summary>
        /// Used together with KEY_OTHER_NAME and KEY_OTHER_PARAMS, which carry the inner function
        /// name and its parameters inside funcParams.
        /// </summary>
        public const string FUNC_OTHER_FUNCTION = "otherFunction";

        public const string FUNC_HAS_FLOAT_WINDOW = "hasFloatWindow";

        public const string FUNC_OPEN_FLOAT_WINDOW = "openFloatWindow";

        public const string FUNC_CLOSE_FLOAT_WINDOW = "closeFloatWindow";

        public const string FUNC_HAS_FORUM = "hasForum";

        public const string FUNC_OPEN_FORUM = "openForum";

        public const string FUNC_HAS_USER_CENTER = "hasUserCenter";

        public const string FUNC_OPEN_USER_CENTER = "openUserCenter";

        public const string FUNC_HAS_CUSTOMER_SERVICE = "hasCustomerService";

        public const string FUNC_OPEN_CUSOMER_SERVICE = "openCustomerService";

        public const string FUNC_ENTER_GAME = "enterGame";

        public const string FUNC_CREATE_ROLE = "createRole";

        public const string FUNC_LEVEL_UP = "levelUp";

        public const string FUNC_OPEN_LOGIN_PAGE = "openLoginPage";

        public const string FUNC_OPEN_HOME_PAGE = "openHomePage";

        public const string FUNC_HAS_GUEST = "hasGuest";

        public const string FUNC_GUEST_UPGRADE = "guestUpgrade";

        public const string FUNC_HAS_LOGOUT = "hasLogout";

        public const string FUNC_PAY_ORDER_ID = "payOrderId";

        public const string FUNC_REPORT = "report";

        public const string FUNC_HAS_PLATFORM_PAY = "hasPlatformPay";

        public const string FUNC_GET_SIM_TYPE = "getSIMType";

        public const string FUNC_OPERATOR_PAY_FILTER = "operatorPayFilter";

        /// <summary>
        /// 电信短代支付
        /// </summary>
        public const string FUNC_PAY_EGAME = "egamePay";
        
        /// <summary>
        /// 联通短代支付
        /// </summary>
        public const string FUNC_PAY_UNICOM = "unicomPay";
        
        /// <summary>
        /// 移动手机短代支付
        /// </summary>
        public const string FUNC_PAY_MOBILE = "mobilePay";
        
        /// <summary>
        /// 移动MM短代支付
        /// </summary>
        public const string FUNC_PAY_MOBILE_MM = "mobilemmPay";

        /// <summary>
        /// FUNC_PLAYING_PAUSE and FUNC_EXIT_GAME are distinct function names from FUNC_EXIT, whose
        /// value is exit.
        /// </summary>
        public const string FUNC_PLAYING_PAUSE = "playingPause";
        
        /// <summary>
        /// 退出游戏
        /// </summary>
        public const string FUNC_EXIT_GAME = "exitGame";

        /// <summary>
        /// openLoginPage和openHomePage接口可以定制的参数，表示是否显示启动动画
        /// </summary>
        public const string KEY_SHOW_LOGO = "showLogo";
        
        /// <summary>
        /// otherFunction接口的funcName参数
        /// </summary>
        public const string KEY_OTHER_NAME = "otherFuncName";

        /// <summary>
        /// otherFunction接口的params参数
        /// </summary>
        public const string KEY_OTHER_PARAMS = "otherFuncParams";

        /// <summary>
        /// 是否开启换支付方式
        /// </summary>
        public const string KEY_CHANGE_PAY = "changepay";
        /// <summary>
        /// 充值金额
        /// </summary>
        public const string KEY_PRICE = "price";

        /// <summary>
        /// 商品Id
        /// </summary>
        public const string KEY_PRODUCT_ID = "productId";
        
        /// <summary>
        /// 商品名称
        /// </summary>
        public const string KEY_PRODUCT_NAME = "productName";
        
        /// <summary>
        /// 商品描述
        /// </summary>
        public const string KEY_PRODUCT_DESC = "productDesc";
        
        /// <summary>
        /// 充值金额与游戏币的兑换比例(1:10)则填写 10
        /// </summary>
        public const string KEY_POINT_RATE = "pointRate";

        /// <summary>
        /// "元宝、绿钻等游戏中代表虚拟货币的名称
        /// </summary>
        public const string KEY_POINT_NAME = "pointName";

        /// <summary>
        /// SDK中的订单名称
        /// </summary>
        public const string KEY_ORDER_TITLE = "orderTitle";
        
        /// <summary>
        /// 用户自定义的额外信息
        /// </summary>
        public const string KEY_PAY_EXTRA = "payExtra";

        /// <summary>
        /// 角色ID
        /// </summary>
        public const string KEY_ROLE_ID = "role_id";

        /// <summary>
        /// 角色名称
        /// </summary>
        public const string KEY_ROLE_NAME = "role_name";

        /// <summary>
        /// 角色等级
        /// </summary>
        public const string KEY_ROLE_LEVEL = "level";

        /// <summary>
        /// 服务器ID
        /// </summary>
        public const string KEY_SERVER_ID = "server_id";

        /// <summary>
        /// 服务器名称
        /// </summary>
        public const string KEY_SERVER_NAME = "server_name";

        /// <summary>
        /// 角色创建时间
        /// </summary>
        public const string KEY_ROLE_CREATE_TIME = "roleCreateTime";

        /// <summary>
        /// 运营商密钥
        /// </summary>
        public const string KEY_OP_SID = "opSid";

        /// <summary>
        /// 玩家VIP等级
        /// </summary>
        public const string KEY_VIP_GRADE = "vip_grade";

        /// <summary>
        /// 事件ID
        /// </summary>
        public const string KEY_EVENT_ID = "event_id";

        /// <summary>
        /// 事件描述
        /// </summary>
        public const string KEY_DESC = "desc";
    }

    /// <summary>
    /// The KEY_ constants below name funcParams entries; KEY_EVENT_ID and KEY_DESC share their
    /// values with AthenaSDKPlatform.
    /// </summary>
    public class AthenaSDKStats
    {
        public const string MODULE_NAME = "stats";

        public const string FUNC_REPORT = "report";

        public const string FUNC_GET_DEVICE_INFO = "getDeviceInfo";

        public const string KEY_EVENT_ID = "event_id";

        public const string KEY_EVENT_LABEL = "event_label";

        public const string KEY_DESC = "desc";

        /// <summary>
        /// KEY_STACK and KEY_EXTRA are only entry names; their values are whatever the caller puts
        /// in the dictionary, serialized to JSON.
        /// </summary>
        public const string KEY_STACK = "stack";

        public const string KEY_EXTRA = "extra";
    }

    public class AthenaSDKTools
    {
        /// <summary>
        /// Sent as moduleName with every FUNC_ value in this class, from device queries to
        /// clipboard and alert calls.
        /// </summary>
        public const string MODULE_NAME = "tools";

        public const string FUNC_GET_IPINFO = "getClientIPInfo";

        public const string FUNC_GET_LANGUAGE = "getLanguage";

        public const string FUNC_GET_COUNTRY = "getCountry";

        public const string FUNC_COPY_TOCLIPBOARD = "copyToClipboard";

        public const string FUNC_ALERT = "alert";

        public const string FUNC_GET_PACKAGE_NAME = "getPackageName";

        public const string FUNC_GET_APP_NAME = "getAppName";

        public const string FUNC_SET_SCREEN_LIGHT = "setScreenLight";

        public const string FUNC_SAVE_DATA = "saveData";
        public const string FUNC_GET_DATA = "getData";
        public const string FUNC_GET_DEVICE_ID = "getDeviceId";
        public const string FUNC_GET_COLLECTION_DATA = "getCollectionData";

        /// <summary>
        /// KEY has the value key here, as it does in AthenaSDKConfig and AthenaSDKForYZ; the module
        /// name keeps them apart.
        /// </summary>
        public const string KEY = "key";
        public const string KEY_VALUE="value";

        public const string KEY_TOOLS_TITLE = "tools_title";

        public const string KEY_TOOLS_CONTENT = "tools_content";

        public const string KEY_TOOLS_BUTTON = "tools_button";


        public const string FUNC_GET_SHORT_VERSION = "getShortVersion";

        public const string FUNC_GET_BUILD_VERSION = "getBuildVersion";

        public const string FUNC_JAIBREAK = "isJailBreak";

        public const string FUNC_GET_INFO_PLIST_VALUE = "getInfoPlistValue";

        /// <summary>
        /// Both bridges return the type's default value when the native call fails, so a getter
        /// here can yield an empty string instead of an error.
        /// </summary>
        public const string FUNC_GET_META_DATA = "getMetaData";
        /// <summary>
        /// 获取android设备的versionCode
        /// </summary>
        public const string FUNC_GET_VERSION_CODE = "getVersionCode";
        /// <summary>
        /// 获取android设备的versionName
        /// </summary>
        public const string FUNC_GET_VERSION_NAME = "getVersionName";
    }

    /// <summary>
    /// The module string is "quareno", not derived from the class name; the native side matches the
    /// string, so keep it as is.
    /// </summary>
    public class AthenaSDKForYZ
    {
        public const string MODULE_NAME = "quareno";

        public const string FUNC_GET_VALUE = "getValue";

        public const string KEY = "key";

        /// <summary>
        /// KEY_OPID and KEY_OP_GAME_ID are entry names sent inside funcParams under this module.
        /// </summary>
        public const string KEY_OPID = "opid";

        public const string KEY_OP_GAME_ID = "opgameid";

    }
}
