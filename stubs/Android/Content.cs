// Stands in for Mono.Android's Android.Content and Java.IO: broadcasts, intents, resources, assets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    public class Context
    {
        readonly List<(BroadcastReceiver Receiver, IntentFilter Filter)> receivers = new();
        Resources resources;
        public Resources Resources => resources ??= new Resources { Strings = GetType().Assembly.GetTypes().FirstOrDefault(t => t.Name == "String") };
        public AssetManager Assets { get; } = new AssetManager();

        public void RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            if (!receivers.Any(r => r.Receiver == receiver && r.Filter.Action == filter.Action))
            {
                receivers.Add((receiver, filter));
            }
        }

        /// <summary>
        /// Removing a receiver that is not registered does nothing here; Android throws
        /// IllegalArgumentException.
        /// </summary>
        public void UnregisterReceiver(BroadcastReceiver receiver) => receivers.RemoveAll(r => r.Receiver == receiver);

        /// <summary>
        /// Calls each receiver whose filter action matches, synchronously before returning;
        /// Android's sendBroadcast returns at once and delivers asynchronously.
        /// </summary>
        public void SendBroadcast(Intent intent)
        {
            foreach (var r in receivers.Where(r => r.Filter.Action == intent.Action).ToList())
            {
                r.Receiver.OnReceive(this, intent);
            }
        }
    }

    public abstract class BroadcastReceiver
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled;
    }

    public class IntentFilter
    {
        internal readonly string Action;
        public IntentFilter(string action) { Action = action; }
    }

    public class Intent
    {
        public Intent(string action) { Action = action; }
        public string Action { get; }
        public Bundle Extras { get; } = new Bundle();
        public void PutExtra(string name, string value) => Extras.Map[name] = value;
        public void PutExtra(string name, sbyte value) => Extras.Map[name] = value;
        public string GetStringExtra(string name) => Extras.Get(name) as string;
        public sbyte GetByteExtra(string name, sbyte defaultValue) => Extras.Get(name) is sbyte value ? value : defaultValue;
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }
}

namespace Android.Content.Res
{
    public class Resources
    {
        internal Type Strings;
        XDocument file;

        public string GetString(int id)
        {
            // An unknown id throws InvalidOperationException here, where Android throws
            // Resources.NotFoundException.
            string name = Strings.GetFields().First(f => (int)f.GetValue(null) == id).Name;
            file ??= XDocument.Load(AppContext.BaseDirectory + "Resources/values/strings.xml");
            return file.Root.Elements().First(e => (string)e.Attribute("name") == name).Value;
        }
    }

    public class AssetManager
    {
        public AssetFileDescriptor OpenFd(string fileName)
        {
            string path = AppContext.BaseDirectory + "Assets/" + fileName;
            return new AssetFileDescriptor { FileDescriptor = new Java.IO.FileDescriptor(path), Length = new FileInfo(path).Length };
        }
    }

    public class AssetFileDescriptor
    {
        public Java.IO.FileDescriptor FileDescriptor;
        public long StartOffset, Length;
        /// <summary>
        /// Does nothing here; Android's Close releases the file descriptor.
        /// </summary>
        public void Close() { }
    }
}

namespace Java.IO
{
    public class FileDescriptor
    {
        internal readonly string Path;
        internal FileDescriptor(string path) { Path = path; }
    }
}
