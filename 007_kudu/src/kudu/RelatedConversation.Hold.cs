using System.Runtime.InteropServices;

namespace kudu
{
    public partial class RelatedConversation
    {
        private bool mIsHoldingLocally;

        /// <summary>
        /// The second call of a transfer, which the engine placed.
        /// </summary>
        internal unsafe RelatedConversation(std.NativeConversation* native) : base(native)
        {
        }

        /// <summary>
        /// True while this side holds the call.
        /// </summary>
        public bool IsHoldingLocally
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsHoldingLocally;
            }
        }

        private void onHoldingLocallyChange([MarshalAs(UnmanagedType.U1)] bool holding)
        {
            if (mIsHoldingLocally != holding)
            {
                mIsHoldingLocally = holding;
                NotifyPropertyChanged("IsHoldingLocally");
            }
        }
    }
}
