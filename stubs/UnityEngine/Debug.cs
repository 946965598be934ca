// Stand-in for Unity (UnityEngine): Debug and its log, written to the console.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public static class Debug
    {
        private static readonly object s_Lock = new object();

        internal static void Write(LogType type, object message, Object context)
        {
            string text = message == null ? "Null" : message.ToString();
            lock (s_Lock)
            {
                if (type == LogType.Log)
                {
                    Console.Out.WriteLine(text);
                }
                else
                {
                    Console.Error.WriteLine(type + ": " + text);
                }
            }
            Application.RaiseLog(text, type == LogType.Exception && message is Exception e ? e.StackTrace ?? "" : Environment.StackTrace, type);
        }

        /// <summary>
        /// Nothing is dropped here, unlike Unity, whose Debug.unityLogger skips messages when
        /// logEnabled is off or filterLogType excludes them. The context is ignored; Unity uses it
        /// to highlight an object in the Editor.
        /// </summary>
        private static void Filtered(LogType type, object message, Object context) => Write(type, message, context);

        public static void Log(object message) => Filtered(LogType.Log, message, null);
        public static void Log(object message, Object context) => Filtered(LogType.Log, message, context);
        public static void LogFormat(string format, params object[] args) => Filtered(LogType.Log, string.Format(format, args), null);
        public static void LogFormat(Object context, string format, params object[] args) => Filtered(LogType.Log, string.Format(format, args), context);
        public static void LogWarning(object message) => Filtered(LogType.Warning, message, null);
        public static void LogWarning(object message, Object context) => Filtered(LogType.Warning, message, context);
        public static void LogError(object message) => Filtered(LogType.Error, message, null);
        public static void LogError(object message, Object context) => Filtered(LogType.Error, message, context);
        public static void LogErrorFormat(string format, params object[] args) => Filtered(LogType.Error, string.Format(format, args), null);
        public static void LogErrorFormat(Object context, string format, params object[] args) => Filtered(LogType.Error, string.Format(format, args), context);
        public static void LogException(Exception exception) => Filtered(LogType.Exception, exception, null);
        public static void LogException(Exception exception, Object context) => Filtered(LogType.Exception, exception, context);
        public static void LogAssertion(object message) => Filtered(LogType.Assert, message, null);

        public static void Assert(bool condition)
        {
            if (!condition)
            {
                Filtered(LogType.Assert, "Assertion failed", null);
            }
        }

        public static void Assert(bool condition, object message)
        {
            if (!condition)
            {
                Filtered(LogType.Assert, message, null);
            }
        }

        public static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                Filtered(LogType.Assert, message, null);
            }
        }

        /// <summary>
        /// Does nothing in this stub; Unity pauses the Editor here.
        /// </summary>
        public static void Break()
        {
        }

    }
}
