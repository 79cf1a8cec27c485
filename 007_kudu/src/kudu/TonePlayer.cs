/*
 * Wraps a native tone player and reports finished alert tones through the OnAlertToneCompleted
 * event. The constructor holds the native player and registers a callback that raises the event
 * directly with the tone number the native side passes. Teardown posts the listener handle to a
 * finalize helper, then disposes the helper and the holder.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace kudu
{
    public partial class TonePlayer : IDisposable
    {
        /// <summary>
        /// The numbers, not the listing order, are the values a tone code maps to; for example, 5
        /// is NewIM.
        /// </summary>
        public enum AlertToneTypeEnum
        {
            AutoAnswer = 3,
            RemoteCallBusy = 10,
            RemoteCall = 9,
            ContactOffline = 8,
            ContactOnline = 7,
            NewSMS = 6,
            NewIM = 5,
            HangUp = 4,
            CallWaiting = 2,
            IncomingCall = 1,
            Generic = 0
        }
        internal delegate void AlertToneCompletedCallback(int tone);
        public event AlertToneCompletedDelegate OnAlertToneCompleted;
        /// <summary>
        /// The local copy guards against an unsubscribe between the check and the call. With no
        /// subscribers the notification is dropped.
        /// </summary>
        protected void raise_OnAlertToneCompleted(int value0)
        {
            AlertToneCompletedDelegate handler = OnAlertToneCompleted;
            if (handler != null)
            {
                handler(value0);
            }
        }
        private AlertToneCompletedCallback alertToneCompletedCallback;
        private unsafe nm* nativeToneHandler;
        private readonly FinalizeHelper finalizeHelper;
        private readonly TonePlayerNativeHolder nativePlayer;
        internal unsafe TonePlayer()
        {
            this.finalizeHelper = new FinalizeHelper();
            this.nativePlayer = NativeObjectHolder.Hold<TonePlayerNativeHolder>(Module1.CreateService());
            // The native callback is bound straight to raise_OnAlertToneCompleted, so the tone
            // value passes through unchanged. The delegate field keeps it reachable while the
            // native listener holds it.
            this.alertToneCompletedCallback = new AlertToneCompletedCallback(this.raise_OnAlertToneCompleted);
            this.nativeToneHandler = Module1.ListenService<nm>(this.nativePlayer.Native, this.alertToneCompletedCallback);
        }
        /// <summary>
        /// Here the helper is disposed before the native holder, each in a finally, so the second
        /// still runs if the first throws. The finalizer path only posts the handle.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Cleanup();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)this.finalizeHelper).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)this.nativePlayer).Dispose();
                    }
                }
            }
            else
            {
                this.ReleaseNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Cleanup()
        {
            this.ReleaseNative();
        }
        /// <summary>
        /// Posts the handle and clears the field, so a second call posts null.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            this.finalizeHelper.PostFinalize372(this.nativeToneHandler);
            this.nativeToneHandler = null;
        }
        private void HandleAlertToneCompleted(int tone)
        {
            raise_OnAlertToneCompleted(tone);
        }
    }
}
