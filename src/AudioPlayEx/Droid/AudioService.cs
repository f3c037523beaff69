/*
 * Plays a bundled asset file through Android's MediaPlayer, registered as the Xamarin.Forms
 * dependency for IAudio. Each call creates its own player, which starts when prepared and releases
 * itself on completion.
 */
using Android.App;
using Android.Media;

[assembly: Xamarin.Forms.Dependency(typeof(AudioPlayEx.Droid.AudioService))]
namespace AudioPlayEx.Droid
{
    public class AudioService : IAudio
    {



        public AudioService()
        {
        }

        public void PlayAudioFile(string fileName)
        {
            MediaPlayer player = new MediaPlayer();
            global::Android.Content.Res.AssetFileDescriptor fd = global::Android.App.Application.Context.Assets.OpenFd(fileName);


            player.Prepared += (s, e) =>
            {
                player.Start();
            };

            // Offset and length limit playback to the asset's slice of the package file.
            player.SetDataSource(fd.FileDescriptor, fd.StartOffset, fd.Length);
            fd.Close();
            player.Prepare();
            player.SetVolume(255, 255);
            player.Completion += (e, o) =>
            {
                player.Release();
                player.Dispose();
            };
        }
    }
}
