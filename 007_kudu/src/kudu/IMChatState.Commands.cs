using System;

namespace kudu
{
    public partial class IMChatState
    {
        private readonly string mRemoteAddress;
        private BasicCommand mComposingCommand;
        private BasicCommand mPausedCommand;

        /// <summary>
        /// The chat state of a session with the address given.
        /// </summary>
        /// <summary>
        /// The chat state of the session given; the other party's typing comes from the session.
        /// </summary>
        internal unsafe IMChatState(string remoteAddress, void* session)
        {
            mRemoteAddress = remoteAddress;
            mNative = NativeObjectHolder.Hold<NativeIMChatState>(Module1.CreateService());
            eventCallerFinalizeHelper = new FinalizeHelper();
            remoteChatStateUpdateCallback = new RemoteChatStateUpdateCallback(OnRemoteChatStateUpdate);
            unmanagedPointer = Module1.ListenService<SurUIIMChatState>(session, remoteChatStateUpdateCallback);
        }

        /// <summary>
        /// Tells the other party that the user is typing.
        /// </summary>
        public BasicCommand ComposingCommand
        {
            get
            {
                if (mComposingCommand == null)
                {
                    mComposingCommand = new kudu.viewModel.ActionCommand(new Action(() => Module1.SendChatState(mRemoteAddress, true)));
                }
                return mComposingCommand;
            }
        }

        /// <summary>
        /// Tells the other party that the user stopped typing.
        /// </summary>
        public BasicCommand PausedCommand
        {
            get
            {
                if (mPausedCommand == null)
                {
                    mPausedCommand = new kudu.viewModel.ActionCommand(new Action(() => Module1.SendChatState(mRemoteAddress, false)));
                }
                return mPausedCommand;
            }
        }
    }
}
