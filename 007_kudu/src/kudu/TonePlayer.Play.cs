using System.Runtime.InteropServices;

namespace kudu
{
    public partial class TonePlayer
    {
        /// <summary>
        /// Plays the alert tone of the type given; OnAlertToneCompleted tells when it has ended.
        /// </summary>
        public unsafe void playAlertTone(AlertToneTypeEnum type)
        {
            Module1.PlayAlertTone(this.nativePlayer.Native, (int)type);
        }

        /// <summary>
        /// True when the file at the path is a sound file the player can play. A path that cannot
        /// be read throws.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool testSoundFile(string path)
        {
            return Module1.TestSoundFile(this.nativePlayer.Native, path);
        }
    }
}
