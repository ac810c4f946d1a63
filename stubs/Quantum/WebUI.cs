// Stand-in for the Quantum framework's web UI helpers (Quantum.FrameWorkCore.WebUI, .Utility, .Cache,
// .Log, .ExceptionEx), which can't be had: resource text, drop-down cascade items, list copy,
// an in-memory cache, a log to standard error and the framework's exceptions.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Quantum.FrameWorkCore.WebUI
{
    public static class C
    {
        /// <summary>
        /// The resource text of key; the stand-in has no resources and gives the key back.
        /// </summary>
        public static string R(string key)
        {
            return key;
        }
    }
}

namespace Quantum.FrameWorkCore.WebUI.AttributeTool
{
    public class CascadeMultiSelectParams
    {
        public string label { get; set; }

        public string value { get; set; }

        public List<CascadeMultiSelectParams> children { get; set; }
    }
}

namespace Quantum.FrameWorkCore.Utility
{
    public static class ListExtensions
    {
        public static List<T> QtCopy<T>(this List<T> list)
        {
            return new List<T>(list);
        }
    }
}

namespace Quantum.FrameWorkCore.Cache
{
    public class CacheManager
    {
        private static readonly CacheManager cache = new CacheManager();

        private readonly ConcurrentDictionary<string, Tuple<object, DateTime>> items = new ConcurrentDictionary<string, Tuple<object, DateTime>>();

        public static CacheManager GetCache()
        {
            return cache;
        }

        public T Get<T>(string key, bool isGlobal)
        {
            if (items.TryGetValue(key, out var item) && item.Item2 > DateTime.Now && item.Item1 is T value)
            {
                return value;
            }
            return default(T);
        }

        public void Set(string key, object value, DateTime expiry)
        {
            items[key] = Tuple.Create(value, expiry);
        }
    }
}

namespace Quantum.FrameWorkCore.Log
{
    public static class LogEx
    {
        public static void LogInfo(string message)
        {
            Console.Error.WriteLine("INFO " + message);
        }

        public static void LogError(string message)
        {
            Console.Error.WriteLine("ERROR " + message);
        }

        public static void LogError(Exception exception)
        {
            Console.Error.WriteLine("ERROR " + exception);
        }
    }
}

namespace Quantum.FrameWorkCore.ExceptionEx
{
    public class BusinessException : Exception
    {
        public BusinessException(string message) : base(message)
        {
        }
    }

    public class UserFriendlyError
    {
    }
}
