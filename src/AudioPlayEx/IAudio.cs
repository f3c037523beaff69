/*
 * Plays a named sound file, such as the scan beep.
 */
namespace AudioPlayEx
{
    public interface IAudio
    {
        void PlayAudioFile(string fileName);
    }
}
