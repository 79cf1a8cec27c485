using System;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class CallHistoryItem
    {
        private bool mIsReviewed;
        private BasicCommand mAudioCallCommand;
        private BasicCommand mVideoCallCommand;
        private BasicCommand mRemoveCommand;
        private BasicCommand mSetReviewedCommand;

        /// <summary>
        /// An entry for a call that ended, with its own native record.
        /// </summary>
        internal unsafe CallHistoryItem(CallInfo info)
        {
            mNativePtr = NativeObjectHolder.Hold<CallHistoryItemNativeHolder>(Module1.CreateService());
            mCallInfo = info;
        }

        /// <summary>
        /// The user has seen the entry (a missed call no longer counts as new).
        /// </summary>
        public bool IsReviewed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsReviewed;
            }
        }

        /// <summary>
        /// Calls the entry's address again.
        /// </summary>
        public BasicCommand AudioCallCommand
        {
            get
            {
                if (mAudioCallCommand == null)
                {
                    mAudioCallCommand = new GuardedCommand(
                        () => StartupService.Instance.MyPhoneService.MyConversationService.AudioConversationCommand.Execute(mCallInfo.Address),
                        () => HasAddress());
                }
                return mAudioCallCommand;
            }
        }

        /// <summary>
        /// Places a video call to the entry's address.
        /// </summary>
        public BasicCommand VideoCallCommand
        {
            get
            {
                if (mVideoCallCommand == null)
                {
                    mVideoCallCommand = new GuardedCommand(
                        () => StartupService.Instance.MyPhoneService.MyConversationService.VideoConversationCommand.Execute(mCallInfo.Address),
                        () => HasAddress());
                }
                return mVideoCallCommand;
            }
        }

        /// <summary>
        /// Deletes the entry from the call history.
        /// </summary>
        public BasicCommand RemoveCommand
        {
            get
            {
                if (mRemoveCommand == null)
                {
                    mRemoveCommand = new kudu.viewModel.ActionCommand(
                        new Action(() => StartupService.Instance.MyPhoneService.MyCallHistoryService.Remove(this)));
                }
                return mRemoveCommand;
            }
        }

        /// <summary>
        /// Marks the entry as seen.
        /// </summary>
        public BasicCommand SetReviewedCommand
        {
            get
            {
                if (mSetReviewedCommand == null)
                {
                    mSetReviewedCommand = new GuardedCommand(new Action(SetReviewed), () => !mIsReviewed);
                }
                return mSetReviewedCommand;
            }
        }

        private void SetReviewed()
        {
            mIsReviewed = true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool HasAddress()
        {
            return mCallInfo != null && !string.IsNullOrEmpty(mCallInfo.Address);
        }
    }

    public partial class CallHistoryService
    {
        /// <summary>
        /// Enters an ended call under its first party: a call that came in and was never answered
        /// is missed; a dialled call also heads the redial list.
        /// </summary>
        internal void Add(Conversation conversation)
        {
            if (conversation.AllParticipants.Count == 0)
            {
                return;
            }
            CallInfo party = conversation.AllParticipants[0].MyCallInfo;
            CallInfo.CallType type = party.Type == CallInfo.CallType.RECEIVED && !conversation.WasConnected ? CallInfo.CallType.MISSED : party.Type;
            CallHistoryItem item = new CallHistoryItem(new CallInfo(party.Address, party.AddressToDisplay, party.AddressType, type, party.TimeInitiated));
            mAllCalls.Add(item);
            if (Matches(item))
            {
                mCallHistory.Add(item);
            }
            if (type == CallInfo.CallType.DIALED)
            {
                mRedialList.Insert(0, item);
            }
        }

        /// <summary>
        /// Takes the entry out of the history, the filtered view and the redial list, then tells
        /// CallHistoryItemRemoved.
        /// </summary>
        internal void Remove(CallHistoryItem item)
        {
            bool removed = mAllCalls.Remove(item);
            removed |= mCallHistory.Remove(item);
            removed |= mRedialList.Remove(item);
            if (removed)
            {
                raise_CallHistoryItemRemoved();
            }
        }
    }

    public partial class CallInfo
    {
        private DateTime mTimeInitiated;

        /// <summary>
        /// When the call was placed or came in.
        /// </summary>
        public DateTime TimeInitiated
        {
            get
            {
                return mTimeInitiated;
            }
        }

        /// <summary>
        /// The other party as shown: the name of the contact the address belongs to, else the
        /// address as shown.
        /// </summary>
        public string Display
        {
            get
            {
                if (mIsContact && !string.IsNullOrEmpty(mAddress))
                {
                    Contact contact = StartupService.Instance.MyPhoneService.MyContactService.lookup(mAddress, false);
                    if (contact != null)
                    {
                        return contact.NameToDisplay;
                    }
                }
                return mAddressToDisplay;
            }
        }
    }
}
