// Stands in for Mono.Android's MediaPlayer; with no sound device, playback is logged.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Util;

namespace Android.Media
{
    public class MediaPlayer : IDisposable
    {
        byte[] data;
        public event EventHandler Prepared;
        public event EventHandler Completion;

        public void SetDataSource(Java.IO.FileDescriptor fd, long offset, long length)
        {
            using var file = File.OpenRead(fd.Path);
            file.Position = offset;
            data = new byte[length];
            file.ReadExactly(data);
        }

        public void Prepare() => Prepared?.Invoke(this, EventArgs.Empty);
        public void SetVolume(float left, float right) { }

        public void Start()
        {
            Log.Info("MediaPlayer", $"playing {data.Length} bytes");
            // Completion fires after a fixed 50 ms, not at the end of playback as on Android.
            Task.Delay(50).ContinueWith(_ => Completion?.Invoke(this, EventArgs.Empty));
        }

        public void Release() => data = null;
        public void Dispose() { }
    }
}
