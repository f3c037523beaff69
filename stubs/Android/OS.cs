// Stands in for Mono.Android's Android.OS, Android.Util and Android.Runtime.
using System;
using System.Collections.Generic;

namespace Android.OS
{
    public static class Build
    {
        /// <summary>
        /// Writable here and preset to "unknown"; on Android these are read-only values supplied by
        /// the device.
        /// </summary>
        public static string Device = "unknown", Serial = "unknown", Fingerprint = "unknown", Display = "unknown", Board = "unknown", Brand = "unknown",
            Hardware = "unknown", Host = "unknown", Id = "unknown", Manufacturer = "unknown", Model = "unknown", Product = "unknown",
            RadioVersion = "unknown", Tags = "unknown", Type = "unknown", User = "unknown";
        public static long Time;

        public static class VERSION
        {
            public static string Release = "unknown";
        }
    }

    public class Bundle
    {
        internal readonly Dictionary<string, object> Map = new();
        public ICollection<string> KeySet() => Map.Keys;
        public object Get(string key) => Map.GetValueOrDefault(key);
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static void Debug(string tag, string message) => Console.WriteLine($"D/{tag}: {message}");
        public static void Info(string tag, string message) => Console.WriteLine($"I/{tag}: {message}");
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
