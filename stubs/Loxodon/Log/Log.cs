// Stand-in for the Loxodon Framework's logging (Loxodon.Log): loggers that write to the console.
using System;

namespace Loxodon.Log
{
    public interface ILog
    {
        bool IsWarnEnabled { get; }

        void Warn(object message);

        void WarnFormat(string format, params object[] args);
    }

    public static class LogManager
    {
        public static ILog GetLogger(Type type)
        {
            return new ConsoleLog(type.Name);
        }

        private class ConsoleLog : ILog
        {
            private readonly string _name;

            public ConsoleLog(string name)
            {
                _name = name;
            }

            public bool IsWarnEnabled
            {
                // Always true in this stub; Loxodon's default logger derives it from the factory's
                // configured level.
                get { return true; }
            }

            public void Warn(object message)
            {
                Console.WriteLine("WARN [" + _name + "] " + message);
            }

            public void WarnFormat(string format, params object[] args)
            {
                Warn(string.Format(format, args));
            }
        }
    }
}
