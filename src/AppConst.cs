/*
 * Holds compile-time feature flags, timer and frame settings and the app name, plus mutable static
 * connection values and two paths built from Application.dataPath on each access.
 */
using UnityEngine;

public class AppConst 
{
    public const bool DebugMode = true;                     //调试模式-用于内部测试

    public const bool ExampleMode = false;                  //如果想删掉框架自带的例子，那这个例子模式设置为false

    public const bool UpdateMode = false;                   //更新模式-默认关闭

    public const bool AutoWrapMode = true;                  //自动包装模式，生成wrap时启用

    public const bool UsePbc = true;                        //PBC 模式

    public const bool UseLpeg = true;

    public const bool UsePbLua = true;

    public const bool UseCJson = true;

    public const bool UseSproto = true;

    public const bool LuaEncode = false;

    public const int TimerInterval = 1;

    public const int GameFrameRate = 30;                    //游戏帧频


    public const string AppName = "BELMETO";               //应用程序名称
    /// <summary>
    /// Built at compile time, so this is "BELMETO_".
    /// </summary>
    public const string AppPrefix = AppName + "_";      //项目名称前缀
    public static string UserId = string.Empty;         //用户ID
    public static int SocketPort = 0;                   //Socket服务器端口
    public static string SocketAddress = string.Empty;  //Socket服务器地址
    public static string LuaBasePath { get { return Application.dataPath + "/StreamingAssets/Lua/"; } }
    /// <summary>
    /// With UseLpeg true this resolves to dataPath + "/../wraps/wrappers/lpeg/".
    /// </summary>
    public static string LuaWrapPath { get { return Application.dataPath + "/../wraps/wrappers/" + (UseLpeg ? "lpeg/" : "normal/"); } }
}
