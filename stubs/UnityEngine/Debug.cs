// Stand-in for the Unity engine's Debug and its logger: messages go to the console and to
// Application.logMessageReceived, as a player's log does.
using System;

namespace UnityEngine
{
    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);
        void LogException(Exception exception, Object context);
    }

    public interface ILogger : ILogHandler
    {
        LogType filterLogType { get; set; }
        void Log(LogType logType, object message);
    }

    public class Logger : ILogger
    {
        public Logger(ILogHandler logHandler)
        {
            this.logHandler = logHandler;
        }

        public ILogHandler logHandler { get; set; }
        public bool logEnabled { get; set; } = true;
        public LogType filterLogType { get; set; } = LogType.Log;

        /// <summary>Exception passes any filter; another type passes when it is at most the filter (Error 0 ... Log 3).</summary>
        public bool IsLogTypeAllowed(LogType logType)
        {
            if (!logEnabled)
            {
                return false;
            }
            if (logType == LogType.Exception)
            {
                return true;
            }
            return filterLogType != LogType.Exception && logType <= filterLogType;
        }

        public void Log(LogType logType, object message)
        {
            if (IsLogTypeAllowed(logType))
            {
                logHandler.LogFormat(logType, null, "{0}", message == null ? "Null" : message.ToString());
            }
        }

        public void LogFormat(LogType logType, Object context, string format, params object[] args)
        {
            if (IsLogTypeAllowed(logType))
            {
                logHandler.LogFormat(logType, context, format, args);
            }
        }

        public void LogException(Exception exception, Object context)
        {
            if (logEnabled)
            {
                logHandler.LogException(exception, context);
            }
        }
    }

    class ConsoleLogHandler : ILogHandler
    {
        static readonly object s_Lock = new object();

        public void LogFormat(LogType logType, Object context, string format, params object[] args)
        {
            string message = args == null || args.Length == 0 ? format : string.Format(format, args);
            Write(message, logType == LogType.Log ? "" : new System.Diagnostics.StackTrace(3, false).ToString(), logType);
        }

        public void LogException(Exception exception, Object context)
        {
            Write(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
        }

        static void Write(string message, string stackTrace, LogType logType)
        {
            lock (s_Lock)
            {
                Console.WriteLine(logType == LogType.Log ? message : logType + ": " + message);
            }
            Application.RaiseLog(message, stackTrace, logType);
        }
    }

    public static class Debug
    {
        static readonly ILogger s_Logger = new Logger(new ConsoleLogHandler());

        public static ILogger unityLogger { get { return s_Logger; } }
        public static bool isDebugBuild { get { return true; } }

        public static void Log(object message) { s_Logger.Log(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { s_Logger.LogFormat(LogType.Log, null, format, args); }
        public static void LogWarning(object message) { s_Logger.Log(LogType.Warning, message); }
        public static void LogError(object message) { s_Logger.Log(LogType.Error, message); }
        public static void LogException(Exception exception) { s_Logger.LogException(exception, null); }

        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
    }
}
