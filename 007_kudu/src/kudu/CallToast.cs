using System;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Tells of an incoming call.
    /// </summary>
    public class CallToast : IToast, IEquatable<CallToast>
    {
        private readonly Conversation mConversation;
        private int mToastId;

        internal CallToast(Conversation conversation)
        {
            mConversation = conversation;
        }

        public IToast.TypeEnum Type
        {
            get
            {
                return IToast.TypeEnum.Call;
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

        /// <summary>
        /// The call ringing.
        /// </summary>
        public Conversation MyConversation
        {
            get
            {
                return mConversation;
            }
        }

        /// <summary>
        /// Equal when both tell of the same call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(CallToast other)
        {
            return other != null && ReferenceEquals(mConversation, other.mConversation);
        }
    }
}
