// Stand-in for the host app's SDK (Cleverence): its log, one line each to standard error.
using System;

namespace Cleverence
{
    public static class Log
    {
        public enum LogType
        {
            Debug,
            Additional,
            Error
        }

        public static void Write(string message, LogType type = LogType.Debug) => Line(type.ToString(), message);

        public static void Write(string message, Exception ex, LogType type = LogType.Error) => Line(type.ToString(), message + " " + ex.Message);

        public static void Write(Exception ex) => Line(LogType.Error.ToString(), ex.ToString());

        public static void LogCat(string message, string tag = null) => Line("LogCat " + tag, message);

        static void Line(string kind, string message) => Console.Error.WriteLine($"[{kind}] {message}");
    }
}
