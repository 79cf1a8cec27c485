using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// One remote party of a conversation: its address, its call details and how far its leg of
    /// the call has got.
    /// </summary>
    public partial class Participant : PropertyImplementation
    {
        public enum ConnectionStatusEnum
        {
            CALLING,
            CONNECTED,
            FAILED_TO_CONNECT,
        }

        private CallableAddress mAddr;
        private CallInfo mCallInfo;
        private ConnectionStatusEnum mConnectionStatus = ConnectionStatusEnum.CALLING;
        private readonly int mPartyId;

        /// <summary>
        /// One party of a call the engine holds: its address and call details are read from the
        /// engine, and hanging up drops it from the call.
        /// </summary>
        internal unsafe Participant(std.NativeConversation* conversation, int party)
        {
            string address;
            string displayName;
            int addressType;
            Module1.GetCallParty(conversation, party, out address, out displayName, out addressType);
            mPartyId = party;
            mAddr = new CallableAddress(Module1.CreateCallableAddress(displayName, address, addressType, false, 0));
            mCallInfo = new CallInfo(address, displayName, (AddressTypeEnum)addressType,
                Module1.IsIncomingCall(conversation) ? CallInfo.CallType.RECEIVED : CallInfo.CallType.DIALED, Module1.GetCallStartTime(conversation));
            if (Module1.IsCallLive(conversation))
            {
                mConnectionStatus = ConnectionStatusEnum.CONNECTED;
            }
            mHangupCommand = new GuardedCommand(() => Module1.HangupParty(conversation, party), null);
        }

        /// <summary>
        /// The party's number in its call.
        /// </summary>
        internal int PartyId
        {
            get
            {
                return mPartyId;
            }
        }

        public CallableAddress Addr
        {
            get
            {
                return mAddr;
            }
        }

        public CallInfo MyCallInfo
        {
            get
            {
                return mCallInfo;
            }
        }

        public ConnectionStatusEnum ConnectionStatus
        {
            get
            {
                return mConnectionStatus;
            }
        }

        internal void SetConnectionStatus(ConnectionStatusEnum status)
        {
            if (mConnectionStatus != status)
            {
                mConnectionStatus = status;
                NotifyPropertyChanged("ConnectionStatus");
            }
        }

        /// <summary>
        /// The address and call details belong to this participant and go with it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    try
                    {
                        if (mAddr != null)
                        {
                            mAddr.Dispose();
                        }
                    }
                    finally
                    {
                        if (mCallInfo != null)
                        {
                            mCallInfo.Dispose();
                        }
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
