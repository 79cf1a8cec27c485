using System;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class PhoneService
    {
        private Command<bool> muteMicCommand;
        private Command<int> speakerVolumeCommand;

        public unsafe bool IsMicMuted
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.IsMicMuted(this.nativePhone);
            }
        }

        /// <summary>
        /// False while the audio goes to the headset.
        /// </summary>
        public unsafe bool IsSpeakerEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.IsSpeakerEnabled(this.nativePhone);
            }
        }

        /// <summary>
        /// The speaker volume, 0 to 100, read from the native phone each time.
        /// </summary>
        public unsafe int QuerySpeakerVolume
        {
            get
            {
                return Module1.GetSpeakerVolume(this.nativePhone);
            }
        }

        /// <summary>
        /// Mutes the microphone with true and unmutes it with false.
        /// </summary>
        public Command<bool> MuteMicCommand
        {
            get
            {
                if (this.muteMicCommand == null)
                {
                    this.muteMicCommand = new ActionCommand<bool>(this.MuteMic);
                }
                return this.muteMicCommand;
            }
        }

        /// <summary>
        /// Sets the speaker volume; a value outside 0 to 100 is taken to the nearer end.
        /// </summary>
        public Command<int> SpeakerVolumeCommand
        {
            get
            {
                if (this.speakerVolumeCommand == null)
                {
                    this.speakerVolumeCommand = new ActionCommand<int>(this.SetSpeakerVolume);
                }
                return this.speakerVolumeCommand;
            }
        }

        /// <summary>
        /// Has the native phone pick up the audio and video devices as they are now, after one was
        /// plugged in or removed.
        /// </summary>
        public unsafe void configureMediaDevices([MarshalAs(UnmanagedType.U1)] bool force)
        {
            Module1.ConfigureMediaDevices(this.nativePhone, force);
        }

        private unsafe void MuteMic(bool muted)
        {
            Module1.SetMicMuted(this.nativePhone, muted);
        }

        private unsafe void SetSpeakerVolume(int volume)
        {
            Module1.SetSpeakerVolume(this.nativePhone, Math.Max(0, Math.Min(100, volume)));
        }
    }
}
