/*
 * Wraps one engine call for the conversation panel. The constructor reads the call's status and
 * conference flag from the engine and subscribes to its status and conference callbacks. A status
 * callback goes through SetConnectionStatus, which sends property notifications and then
 * ConvConnStatusChange, and then through onStatusReached in the commands part. Event add and
 * remove are synchronized, and each raise method copies the handler before invoking it. Dispose
 * releases the related conversation before the base object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// One call or conference as the conversation panel shows it: its connection status, whether it
    /// is a conference or held, and the calls related to it.
    /// </summary>
    public partial class Conversation : ConversationBase
    {
        /// <summary>
        /// The constructor and onConnectionStatusChange cast engine status numbers straight to
        /// these members, so inserting or reordering members changes which status each number
        /// means.
        /// </summary>
        public enum ConnectionStatusEnum
        {
            CALLING,
            RINGING,
            INCOMING_RINGING,
            VIDEO_INCOMING_RINGING,
            CONNECTED,
            VIDEO_CONNECTED,
            ON_HOLD,
            FAILED_TO_CONNECT,
            ENDED,
        }

        public delegate void ConvConnStatusChangeDelegate(ConnectionStatusEnum from, ConnectionStatusEnum to);
        public delegate void RelatedConversationDelegate(RelatedConversation related);
        public delegate void JoinConversationDelegate(JoinConversation join);

        internal delegate void OnIsConferenceChangeDelegate([MarshalAs(UnmanagedType.U1)] bool isConference);
        internal delegate void AllowTransferUpdateDelegate();
        /// <summary>
        /// Same shape as the engine's status callback: old and new status in the engine's own enum.
        /// </summary>
        internal delegate void ConnectionStatusChangeDelegate(NativeInterop.Conversation.ConnectionStatus oldStatus, NativeInterop.Conversation.ConnectionStatus newStatus);

        private ConvConnStatusChangeDelegate mConvConnStatusChange;
        private RelatedConversationDelegate mRelatedConversationCreated;
        private RelatedConversationDelegate mRelatedConversationRemoved;
        private JoinConversationDelegate mJoinConversationCreated;
        private JoinConversationDelegate mJoinConversationRemoved;
        /// <summary>
        /// Replaced in the constructor by the status read from the engine.
        /// </summary>
        private ConnectionStatusEnum mConnectionStatus = ConnectionStatusEnum.CALLING;
        private bool mIsConference;
        private RelatedConversation mRelatedConversation;
        private BasicCommand mAnswerCommand;
        private BasicCommand mDeclineCommand;
        /// <summary>
        /// These two delegates are kept in fields, so the instances handed to Listen stay
        /// referenced for as long as this object lives.
        /// </summary>
        private ConnectionStatusChangeDelegate mConnectionStatusChangeDelegate;
        private OnIsConferenceChangeDelegate mIsConferenceChangeDelegate;

        /// <summary>
        /// A call the engine announced: its status and whether it is a conference are read from the
        /// engine, whose status and conference callbacks it follows; a ringing incoming call can be
        /// answered or declined.
        /// </summary>
        internal unsafe Conversation(std.NativeConversation* native) : base(native)
        {
            // The engine's status number is cast unchecked; a value outside the enum stays an
            // unnamed ConnectionStatusEnum value.
            mConnectionStatus = (ConnectionStatusEnum)Module1.GetCallStatus(native);
            mIsConference = Module1.IsConferenceCall(native);
            mConnectionStatusChangeDelegate = new ConnectionStatusChangeDelegate(onConnectionStatusChange);
            Listen<ConnectionStatusChangeHandler>(mConnectionStatusChangeDelegate);
            mIsConferenceChangeDelegate = new OnIsConferenceChangeDelegate(onIsConferenceChange);
            Listen<IsConferenceChangeHandler>(mIsConferenceChangeDelegate);
            // Answer and Decline share one guard and are enabled only while the status is
            // INCOMING_RINGING or VIDEO_INCOMING_RINGING. Declining ends the call through EndCall.
            mAnswerCommand = new GuardedCommand(() => Module1.AnswerCall(NativeConversation), () => IsRingingIn());
            mDeclineCommand = new GuardedCommand(() => Module1.EndCall(NativeConversation), () => IsRingingIn());
        }

        public event ConvConnStatusChangeDelegate ConvConnStatusChange
        {
            // Synchronized locks this instance for the add and remove accessors, so concurrent
            // subscribers cannot lose each other's handler while the delegate chain is rebuilt.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mConvConnStatusChange = (ConvConnStatusChangeDelegate)Delegate.Combine(mConvConnStatusChange, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mConvConnStatusChange = (ConvConnStatusChangeDelegate)Delegate.Remove(mConvConnStatusChange, value);
            }
        }

        [SpecialName]
        protected void raise_ConvConnStatusChange(ConnectionStatusEnum value0, ConnectionStatusEnum value1)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            ConvConnStatusChangeDelegate handler = mConvConnStatusChange;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public event RelatedConversationDelegate RelatedConversationCreated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mRelatedConversationCreated = (RelatedConversationDelegate)Delegate.Combine(mRelatedConversationCreated, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mRelatedConversationCreated = (RelatedConversationDelegate)Delegate.Remove(mRelatedConversationCreated, value);
            }
        }

        [SpecialName]
        protected void raise_RelatedConversationCreated(RelatedConversation value0)
        {
            RelatedConversationDelegate handler = mRelatedConversationCreated;
            if (handler != null)
            {
                handler(value0);
            }
        }

        /// <summary>
        /// Raised by onStatusReached when a call with a transfer under way ends, just before the
        /// related conversation is disposed.
        /// </summary>
        [SpecialName]
        protected void raise_RelatedConversationRemoved(RelatedConversation value0)
        {
            RelatedConversationDelegate handler = mRelatedConversationRemoved;
            if (handler != null)
            {
                handler(value0);
            }
        }

        public event RelatedConversationDelegate RelatedConversationRemoved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mRelatedConversationRemoved = (RelatedConversationDelegate)Delegate.Combine(mRelatedConversationRemoved, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mRelatedConversationRemoved = (RelatedConversationDelegate)Delegate.Remove(mRelatedConversationRemoved, value);
            }
        }

        public event JoinConversationDelegate JoinConversationCreated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mJoinConversationCreated = (JoinConversationDelegate)Delegate.Combine(mJoinConversationCreated, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mJoinConversationCreated = (JoinConversationDelegate)Delegate.Remove(mJoinConversationCreated, value);
            }
        }

        public event JoinConversationDelegate JoinConversationRemoved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mJoinConversationRemoved = (JoinConversationDelegate)Delegate.Combine(mJoinConversationRemoved, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mJoinConversationRemoved = (JoinConversationDelegate)Delegate.Remove(mJoinConversationRemoved, value);
            }
        }

        public ConnectionStatusEnum ConnectionStatus
        {
            get
            {
                return mConnectionStatus;
            }
        }

        public bool IsConference
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsConference;
            }
        }

        public bool IsHoldingLocally
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // True only for ON_HOLD. ResumeCommand's guard reads this, so Resume is enabled
                // only while this call is on hold.
                return mConnectionStatus == ConnectionStatusEnum.ON_HOLD;
            }
        }

        /// <summary>
        /// The second call of a transfer in progress, or null.
        /// </summary>
        public RelatedConversation MyRelatedConversation
        {
            get
            {
                return mRelatedConversation;
            }
        }

        public BasicCommand AnswerCommand
        {
            get
            {
                return mAnswerCommand;
            }
        }

        public BasicCommand DeclineCommand
        {
            get
            {
                return mDeclineCommand;
            }
        }

        /// <summary>
        /// Records the new status and tells the views; the status change event follows the
        /// property change and carries the old and new status. Holding is derived from the status.
        /// </summary>
        internal void SetConnectionStatus(ConnectionStatusEnum status)
        {
            ConnectionStatusEnum previous = mConnectionStatus;
            // A repeated status sends no notification and no event.
            if (previous == status)
            {
                return;
            }
            mConnectionStatus = status;
            NotifyPropertyChanged("ConnectionStatus");
            // Example: CONNECTED to ON_HOLD notifies ConnectionStatus and IsHoldingLocally, then
            // raises (CONNECTED, ON_HOLD). CONNECTED to VIDEO_CONNECTED notifies only
            // ConnectionStatus, because holding did not change.
            if ((previous == ConnectionStatusEnum.ON_HOLD) != (status == ConnectionStatusEnum.ON_HOLD))
            {
                NotifyPropertyChanged("IsHoldingLocally");
            }
            // The event is raised last, so its handlers already read the new ConnectionStatus.
            raise_ConvConnStatusChange(previous, status);
        }

        /// <summary>
        /// The native status values are cast straight to ConnectionStatusEnum, so the two enums
        /// keep the same numbers.
        /// </summary>
        private void onConnectionStatusChange(NativeInterop.Conversation.ConnectionStatus oldStatus, NativeInterop.Conversation.ConnectionStatus newStatus)
        {
            // The status is stored before onStatusReached runs, so guards it calls, such as
            // IsActive, see the new value. onStatusReached runs even when SetConnectionStatus
            // returned early. A repeated CONNECTED therefore sets the participants again, but no
            // second merge happens, because the conference target was cleared the first time.
            SetConnectionStatus((ConnectionStatusEnum)newStatus);
            onStatusReached((ConnectionStatusEnum)newStatus);
        }

        /// <summary>
        /// Reached from the engine callback and from SetIsConference; a repeated value sends no
        /// notification.
        /// </summary>
        private void onIsConferenceChange([MarshalAs(UnmanagedType.U1)] bool isConference)
        {
            if (mIsConference != isConference)
            {
                mIsConference = isConference;
                NotifyPropertyChanged("IsConference");
            }
        }

        /// <summary>
        /// The disposing path releases the related conversation first, and the finally block runs
        /// base disposal even if that throws. The finalizer path leaves the related conversation
        /// alone and disposes only the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (mRelatedConversation != null)
                    {
                        mRelatedConversation.Dispose();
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
