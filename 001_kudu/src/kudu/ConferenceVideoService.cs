/*
 * Exposes two parameterless events, video received and video stopped, raised through private
 * notify methods. It owns a native channel holder and two callback handle holders. Dispose(true)
 * disposes all three holders, while the finalizer path only runs Cleanup and the base.
 */
using System;

namespace kudu
{
    public class ConferenceVideoService : PropertyImplementation
    {
        public event ConferenceVideoReceivedEventDelegate ConferenceVideoReceivedEvent;
        public event ConferenceVideoStoppedEventDelegate ConferenceVideoStoppedEvent;

        private readonly ChannelHolder native;
        private ReceivedCallbackDelegate receivedCallback;
        private readonly NativeBufferHolder3 receivedCallbackHandle;
        private StoppedCallbackDelegate stoppedCallback;
        private readonly NativeBufferHolder3 stoppedCallbackHandle;

        private void Release()
        {
            this.Cleanup();
        }

        private void Cleanup()
        {
        }

        protected void raise_ConferenceVideoReceivedEvent()
        {
            // The event is copied to a local before the null check, so a handler removed on
            // another thread between the check and the call cannot cause a null invocation.
            ConferenceVideoReceivedEventDelegate handler = this.ConferenceVideoReceivedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        protected void raise_ConferenceVideoStoppedEvent()
        {
            ConferenceVideoStoppedEventDelegate handler = this.ConferenceVideoStoppedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        private void NotifyVideoReceived()
        {
            raise_ConferenceVideoReceivedEvent();
        }

        private void NotifyVideoStopped()
        {
            raise_ConferenceVideoStoppedEvent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each step sits in the finally block of the one before, so a throw in Release or
                // base.Dispose still lets every holder be disposed, in the order stopped handle,
                // received handle, then the native channel.
                try { Release(); } finally { try { base.Dispose(true); } finally { try { ((IDisposable)this.stoppedCallbackHandle).Dispose(); } finally { try { ((IDisposable)this.receivedCallbackHandle).Dispose(); } finally { ((IDisposable)this.native).Dispose(); }}}}
            }
            else
            {
                // The holders are not touched here and are left to their own finalizers.
                try { Cleanup(); } finally { base.Dispose(false); }
            }
        }

        private delegate void ReceivedCallbackDelegate();

        private delegate void StoppedCallbackDelegate();
    }
}
