// Stand-in for the .NET Standard 2.1 members that Unity's scripting runtime has and net48 lacks (instance calls only).
using System.Collections.Generic;

namespace System
{
    public static class StringNetStandard21
    {
        public static string[] Split(this string text, string separator, StringSplitOptions options = StringSplitOptions.None)
        {
            return text.Split(new[] { separator }, options);
        }

        public static string[] Split(this string text, char separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }
    }
}

namespace System.Collections.Generic
{
    public static class QueueNetStandard21
    {
        public static bool TryDequeue<T>(this Queue<T> queue, out T result)
        {
            if (queue.Count == 0)
            {
                result = default(T);
                return false;
            }
            result = queue.Dequeue();
            return true;
        }
    }
}
