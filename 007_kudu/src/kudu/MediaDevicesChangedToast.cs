/*
 * Carries the names of the six devices now used for each audio and video role as read-only strings
 * fixed at construction, plus a toast number that can be changed later. The strings are kept
 * non-null, so the properties return them as stored and equality can compare them directly; two
 * toasts are equal on their device names alone.
 */
using System;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Tells that the audio or video devices changed, with the device now used for each role; an
    /// empty name means no device has the role.
    /// </summary>
    public class MediaDevicesChangedToast : IToast, IEquatable<MediaDevicesChangedToast>
    {
        private readonly string mHeadsetIn;
        private readonly string mHeadsetOut;
        private readonly string mSpeakerPhoneIn;
        private readonly string mSpeakerPhoneOut;
        private readonly string mRinger;
        private readonly string mCamera;
        /// <summary>
        /// The only mutable field; it is left out of equality, so two toasts for the same devices
        /// stay equal whatever numbers they were given.
        /// </summary>
        private int mToastId;

        internal MediaDevicesChangedToast(string headsetIn, string headsetOut, string speakerPhoneIn, string speakerPhoneOut, string ringer, string camera)
        {
            // Each null argument becomes an empty string, so callers never see null; for example a
            // null headsetIn and an empty one give toasts whose HeadsetIn are both "" and which
            // compare equal.
            mHeadsetIn = headsetIn ?? "";
            mHeadsetOut = headsetOut ?? "";
            mSpeakerPhoneIn = speakerPhoneIn ?? "";
            mSpeakerPhoneOut = speakerPhoneOut ?? "";
            mRinger = ringer ?? "";
            mCamera = camera ?? "";
        }

        public IToast.TypeEnum Type
        {
            get
            {
                return IToast.TypeEnum.MediaDevicesChanged;
            }
        }

        /// <summary>
        /// The number the toast manager gives the toast when it shows it.
        /// </summary>
        public int ToastId
        {
            get
            {
                return mToastId;
            }
            set
            {
                mToastId = value;
            }
        }

        public string HeadsetIn
        {
            get
            {
                return mHeadsetIn;
            }
        }

        public string HeadsetOut
        {
            get
            {
                return mHeadsetOut;
            }
        }

        public string SpeakerPhoneIn
        {
            get
            {
                return mSpeakerPhoneIn;
            }
        }

        public string SpeakerPhoneOut
        {
            get
            {
                return mSpeakerPhoneOut;
            }
        }

        public string Ringer
        {
            get
            {
                return mRinger;
            }
        }

        public string Camera
        {
            get
            {
                return mCamera;
            }
        }

        /// <summary>
        /// Equal when both tell of the same devices.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(MediaDevicesChangedToast other)
        {
            if (other == null)
            {
                return false;
            }
            // Compares all six names with ordinal string equality and ignores ToastId; a single
            // differing role, such as another camera, makes the toasts unequal.
            return mHeadsetIn == other.mHeadsetIn && mHeadsetOut == other.mHeadsetOut
                && mSpeakerPhoneIn == other.mSpeakerPhoneIn && mSpeakerPhoneOut == other.mSpeakerPhoneOut
                && mRinger == other.mRinger && mCamera == other.mCamera;
        }
    }
}
