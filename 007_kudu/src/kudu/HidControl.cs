/*
 * Wraps one native HidControl and defines the Action enumeration. It holds no callback
 * registrations, so Cleanup is empty. Dispose with disposing true disposes the base class and then
 * mNative; the finalizer path disposes only the base class.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class HidControl : PropertyImplementation
    {
        /// <summary>
        /// The values run from 0 to 29 with no gaps or repeats. None is 20, not 0, so
        /// default(Action) is Answer.
        /// </summary>
        public enum Action
        {
            RejectHangup = 29,
            Reject = 28,
            Backspace = 27,
            Redial = 26,
            Resume = 25,
            Hold = 24,
            MuteOff = 23,
            MuteOn = 22,
            DialVoiceMail = 21,
            None = 20,
            EnterKeyPound = 19,
            EnterKeyStar = 18,
            EnterKey9 = 17,
            EnterKey8 = 16,
            EnterKey7 = 15,
            EnterKey6 = 14,
            EnterKey5 = 13,
            EnterKey4 = 12,
            EnterKey3 = 11,
            EnterKey2 = 10,
            EnterKey1 = 9,
            EnterKey0 = 8,
            VolumeDown = 7,
            VolumeUp = 6,
            MuteUnmuteToggle = 5,
            HoldResumeToggle = 4,
            Dial = 3,
            AnswerHangupToggle = 2,
            Hangup = 1,
            Answer = 0
        }


        
        private readonly NativeHidControl mNative;
        
        
        /// <summary>
        /// There is nothing to release here. Dispose still calls it at the same point as the
        /// wrappers whose Cleanup does hand off pointers.
        /// </summary>
        private void Cleanup()
        {
            
        }

        /// <summary>
        /// mNative.Dispose sits in the finally after base.Dispose, so it still runs if the base
        /// class throws. The finalizer path never touches mNative.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    try
                    {
                        base.Dispose(disposing);
                    }
                    finally
                    {
                        mNative.Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
