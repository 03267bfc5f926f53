using System;
using System.Diagnostics;
using System.Text;
using UnityEngine;

/// <summary>
/// 分级日志：低于 level 的消息不输出；每条带时间戳。
/// InitLog 开始计时，SetTimeGap 记录两次调用之间的毫秒数，GetTimes/TimesShow 取出记录，Watch 输出总用时。
/// </summary>
public class Logger : MonoBehaviour
{
    public enum LogLevel
    {
        DEBUG = 0,
        INFO = 1,
        WARNING = 2,
        ERROR = 3,
        FATAL = 4,
        NONE = 5,
    }

    public const string log_prefix = "Logger ";
    public const string log_dateStr = "HH:mm:ss-fff ";

    public static LogLevel level = LogLevel.DEBUG;
    //总用时(毫秒)
    public static int useTime = 0;

    private static Stopwatch _watch = Stopwatch.StartNew();
    private static long _lastMarkTime = 0;
    private static StringBuilder _times = new StringBuilder();

    public static bool isDebugBuild
    {
        get { return UnityEngine.Debug.isDebugBuild; }
    }

    public static string getTimestamp()
    {
        return DateTime.Now.ToString(log_dateStr);
    }

    private static string Format(object message)
    {
        return log_prefix + getTimestamp() + (message == null ? "Null" : message.ToString());
    }

    public static void Log(string message)
    {
        if (level <= LogLevel.DEBUG)
        {
            UnityEngine.Debug.Log(Format(message));
        }
    }

    public static void Log(object message)
    {
        if (level <= LogLevel.DEBUG)
        {
            UnityEngine.Debug.Log(Format(message));
        }
    }

    public static void Log(string format, params object[] args)
    {
        if (level <= LogLevel.DEBUG)
        {
            UnityEngine.Debug.Log(Format(string.Format(format, args)));
        }
    }

    public static void LogWarning(object message)
    {
        if (level <= LogLevel.WARNING)
        {
            UnityEngine.Debug.LogWarning(Format(message));
        }
    }

    public static void LogWarning(string format, params object[] args)
    {
        if (level <= LogLevel.WARNING)
        {
            UnityEngine.Debug.LogWarning(Format(string.Format(format, args)));
        }
    }

    public static void LogError(object message)
    {
        if (level <= LogLevel.ERROR)
        {
            UnityEngine.Debug.LogError(Format(message));
        }
    }

    public static void LogError(string format, params object[] args)
    {
        if (level <= LogLevel.ERROR)
        {
            UnityEngine.Debug.LogError(Format(string.Format(format, args)));
        }
    }

    public static void LogFatal(object message)
    {
        if (level <= LogLevel.FATAL)
        {
            UnityEngine.Debug.LogError(Format(message));
        }
    }

    public static void LogFatal(string format, params object[] args)
    {
        if (level <= LogLevel.FATAL)
        {
            UnityEngine.Debug.LogError(Format(string.Format(format, args)));
        }
    }

    //开始计时
    public static void InitLog()
    {
        _watch.Restart();
        _lastMarkTime = 0;
        useTime = 0;
        _times.Clear();
    }

    //距上次记录的毫秒数
    public static long SetTimeGap()
    {
        long now = _watch.ElapsedMilliseconds;
        long gap = now - _lastMarkTime;
        _lastMarkTime = now;
        useTime = (int)now;
        return gap;
    }

    public static long SetTimeGap(string tag)
    {
        long gap = SetTimeGap();
        _times.Append(tag).Append(':').Append(gap).Append("ms;");
        return gap;
    }

    public static string GetTimes()
    {
        return _times.ToString();
    }

    public static void TimesShow()
    {
        Log("times: " + GetTimes());
    }

    public static void Watch()
    {
        useTime = (int)_watch.ElapsedMilliseconds;
        Log("useTime: " + useTime + "ms");
    }
}
