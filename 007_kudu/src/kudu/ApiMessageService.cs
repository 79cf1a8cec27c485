/*
 * Turns each native notice that a message went out through the messaging API into an ApiMessage
 * and raises ApiMessageSent with it. The constructor creates the native service, wraps
 * OnApiMessageSent in a delegate, and registers that delegate with the service. The native side
 * then calls back with three native strings, which are read into managed strings in local, remote,
 * message order. Dispose deletes the registration first, then runs the base disposal, and on
 * explicit disposal releases the native service.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public delegate void ApiMessageSentDelegate(ApiMessage message);

    /// <summary>
    /// One message sent through the messaging API: who sent it, to whom, and its text.
    /// </summary>
    public class ApiMessage
    {
        private readonly string mLocalUri;
        private readonly string mRemoteUri;
        private readonly string mMessage;

        public ApiMessage(string localUri, string remoteUri, string message)
        {
            mLocalUri = localUri;
            mRemoteUri = remoteUri;
            mMessage = message;
        }

        public string LocalUri
        {
            get
            {
                return mLocalUri;
            }
        }

        public string RemoteUri
        {
            get
            {
                return mRemoteUri;
            }
        }

        public string Message
        {
            get
            {
                return mMessage;
            }
        }
    }

    /// <summary>
    /// Tells the program about each message that went out through the messaging API.
    /// </summary>
    public class ApiMessageService : PropertyImplementation
    {
        private ApiMessageSentDelegate mApiMessageSent;

        /// <summary>
        /// The signature native code calls with the sender, the receiver and the text, each as a
        /// native string.
        /// </summary>
        internal unsafe delegate void ApiMessageSentCallback(cza* localUri, cza* remoteUri, cza* message);

        /// <summary>
        /// The callback the native service calls for each message sent, beside its registration.
        /// </summary>
        private readonly ApiMessageSentCallback mApiMessageSentCallback;
        /// <summary>
        /// The registration handle ListenService returns; it is set to null once Dispose deletes
        /// it.
        /// </summary>
        private unsafe byte* mApiMessageSentNative;
        private readonly NativeObjectHolder mNative;

        internal unsafe ApiMessageService()
        {
            // The holder keeps the native service the callback is registered on, and Dispose frees
            // it.
            mNative = NativeObjectHolder.Hold<NativeApiMessageService>(Module1.CreateService());
            mApiMessageSentCallback = new ApiMessageSentCallback(OnApiMessageSent);
            // The delegate is stored in a field before registration so it stays reachable, and is
            // not collected, while native code can still call it.
            mApiMessageSentNative = Module1.ListenService<byte>(mNative.Native, mApiMessageSentCallback);
        }

        private unsafe void OnApiMessageSent(cza* localUri, cza* remoteUri, cza* message)
        {
            raise_ApiMessageSent(new ApiMessage(Module1.ReadNativeString((NativeString*)localUri), Module1.ReadNativeString((NativeString*)remoteUri), Module1.ReadNativeString((NativeString*)message)));
        }

        /// <summary>
        /// The callback is deregistered on both paths; the native service is released only on the
        /// explicit one.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                // The field is cleared before delete, so it never keeps pointing at a registration
                // that has been freed.
                byte* registration = mApiMessageSentNative;
                mApiMessageSentNative = null;
                Module1.delete(registration, 0u);
            }
            finally
            {
                try
                {
                    base.Dispose(disposing);
                }
                finally
                {
                    // Only explicit disposal touches mNative, because the finalizer path of the
                    // dispose pattern must not use other managed objects.
                    if (disposing)
                    {
                        mNative.Dispose();
                    }
                }
            }
        }

        public event ApiMessageSentDelegate ApiMessageSent
        {
            // Synchronized locks the instance, so two handlers added or removed at once cannot
            // lose each other's change to the combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mApiMessageSent = (ApiMessageSentDelegate)Delegate.Combine(mApiMessageSent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mApiMessageSent = (ApiMessageSentDelegate)Delegate.Remove(mApiMessageSent, value);
            }
        }

        [SpecialName]
        protected void raise_ApiMessageSent(ApiMessage value0)
        {
            // The copy in a local means a handler removed between the null check and the call
            // cannot cause a null call.
            ApiMessageSentDelegate handler = mApiMessageSent;
            if (handler != null)
            {
                handler(value0);
            }
        }
    }
}
