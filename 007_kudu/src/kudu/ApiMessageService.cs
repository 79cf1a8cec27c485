using System;
using System.Runtime.CompilerServices;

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

        public event ApiMessageSentDelegate ApiMessageSent
        {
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
            ApiMessageSentDelegate handler = mApiMessageSent;
            if (handler != null)
            {
                handler(value0);
            }
        }
    }
}
