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
