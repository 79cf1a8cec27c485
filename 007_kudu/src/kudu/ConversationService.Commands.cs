using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class ConversationService
    {
        private Command<string> mAudioConversationCommand;
        private Command<string> mVideoConversationCommand;
        private BasicCommand mPauseVideoCommand;
        private BasicCommand mResumeVideoCommand;
        private CallOptions mOptions;
        private Conversation mConferenceTarget;

        /// <summary>
        /// Calls the address passed.
        /// </summary>
        public Command<string> AudioConversationCommand
        {
            get
            {
                if (mAudioConversationCommand == null)
                {
                    mAudioConversationCommand = new GuardedCommand<string>(
                        address => StartConversation(address, false, null), address => true);
                }
                return mAudioConversationCommand;
            }
        }

        /// <summary>
        /// Places a video call to the address passed.
        /// </summary>
        public Command<string> VideoConversationCommand
        {
            get
            {
                if (mVideoConversationCommand == null)
                {
                    mVideoConversationCommand = new GuardedCommand<string>(
                        address => StartConversation(address, true, null), address => true);
                }
                return mVideoConversationCommand;
            }
        }

        /// <summary>
        /// Pauses the own video of the live call; the next video call sends it again.
        /// </summary>
        public BasicCommand PauseVideoCommand
        {
            get
            {
                if (mPauseVideoCommand == null)
                {
                    mPauseVideoCommand = new GuardedCommand(() => Module1.PauseVideo(true), () => LiveConversation != null);
                }
                return mPauseVideoCommand;
            }
        }

        /// <summary>
        /// Sends the own video of the live video call again, as the video window does when it
        /// opens again after its close paused it.
        /// </summary>
        public BasicCommand ResumeVideoCommand
        {
            get
            {
                if (mResumeVideoCommand == null)
                {
                    mResumeVideoCommand = new GuardedCommand(() => Module1.PauseVideo(false),
                        () => LiveConversation != null && LiveConversation.ConnectionStatus == Conversation.ConnectionStatusEnum.VIDEO_CONNECTED);
                }
                return mResumeVideoCommand;
            }
        }

        /// <summary>
        /// The options the next calls are placed with.
        /// </summary>
        public CallOptions Options
        {
            get
            {
                if (mOptions == null)
                {
                    mOptions = new CallOptions();
                }
                return mOptions;
            }
        }

        /// <summary>
        /// The calls neither over nor failed.
        /// </summary>
        public int LinesInUse
        {
            get
            {
                int lines = 0;
                foreach (Conversation conversation in Conversations())
                {
                    if (conversation.IsActive())
                    {
                        lines++;
                    }
                }
                return lines;
            }
        }

        /// <summary>
        /// The call in progress that is not on hold, or null.
        /// </summary>
        public Conversation LiveConversation
        {
            get
            {
                foreach (Conversation conversation in Conversations())
                {
                    if (conversation.IsActive() && !conversation.IsHoldingLocally)
                    {
                        return conversation;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The contacts' callable addresses whose address or contact name holds the text typed,
        /// each ready to be called.
        /// </summary>
        public ReadOnlyCollection<CallableAddress> GetMatchingAddresses(string text)
        {
            List<CallableAddress> matches = new List<CallableAddress>();
            if (!string.IsNullOrEmpty(text))
            {
                foreach (Contact contact in StartupService.Instance.MyPhoneService.MyContactService.MyFlatContacts.Contacts)
                {
                    bool nameMatches = contact.NameToDisplay.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
                    foreach (ContactAddress address in contact.CallableAddresses)
                    {
                        if (nameMatches || (address.Address != null && address.Address.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0))
                        {
                            matches.Add(CreateCallableAddress(contact.NameToDisplay, address.Address, address.AddressType, 0));
                        }
                    }
                }
            }
            return new ReadOnlyCollection<CallableAddress>(matches);
        }

        /// <summary>
        /// Has the engine place a call with the call options, which it announces as a new
        /// conversation; a call placed to add a party to another (addTo) is marked so, to be
        /// merged into it once answered.
        /// </summary>
        internal unsafe void StartConversation(string address, [MarshalAs(UnmanagedType.U1)] bool video, Conversation addTo)
        {
            mConferenceTarget = addTo;
            try
            {
                Module1.PlaceCall(mNativePtr.Native, address, video, Options.Anonymous);
            }
            finally
            {
                mConferenceTarget = null;
            }
        }

        /// <summary>
        /// Has the engine join the phone's other calls into the one given, which becomes a
        /// conference and is listed among the conference focus conversations.
        /// </summary>
        internal unsafe void MergeInto(Conversation target)
        {
            Module1.MergeCalls(target.NativeConversation);
            if (target.IsConference && !mConferenceFocusConversations.Contains(target))
            {
                mConferenceFocusConversations.Add(target);
                raise_NewConferenceFocusConversation(target, false);
            }
        }

        /// <summary>
        /// The engine announced a call, placed here or coming in: it is made from the native
        /// conversation and listed.
        /// </summary>
        private unsafe void onConversationAdded(std.NativeConversation* native, [MarshalAs(UnmanagedType.U1)] bool incoming, [MarshalAs(UnmanagedType.U1)] bool sendMessageFirst, [MarshalAs(UnmanagedType.U1)] bool isShown, [MarshalAs(UnmanagedType.U1)] bool unused)
        {
            Conversation conversation = new Conversation(native);
            if (!incoming && mConferenceTarget != null)
            {
                conversation.SetCreatedForConferencing(mConferenceTarget);
            }
            Conversations().Add(conversation);
            raise_NewConversation(conversation, incoming, sendMessageFirst, isShown);
        }

        /// <summary>
        /// A call ended: it goes into the call history, and leaves the list through the removal
        /// queue once its panel has shown the end.
        /// </summary>
        private unsafe void onConversationRemoved(std.NativeConversation* native, [MarshalAs(UnmanagedType.U1)] bool unused)
        {
            Conversation conversation = null;
            foreach (Conversation listed in Conversations())
            {
                if (listed.NativeConversation == native)
                {
                    conversation = listed;
                }
            }
            if (conversation == null || mConversationToRemoveQueue.Contains(conversation))
            {
                return;
            }
            StartupService.Instance.MyPhoneService.MyCallHistoryService.Add(conversation);
            mConferenceFocusConversations.Remove(conversation);
            System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(2);
            timer.Tick += onRemoveConversationTimerTick;
            mConversationToRemoveQueue.Enqueue(conversation);
            mTimerQueue.Enqueue(timer);
            timer.Start();
        }

        /// <summary>
        /// The conversation list, made with its read-only view on first use.
        /// </summary>
        private ObservableCollection<Conversation> Conversations()
        {
            if (mConversationCollection == null)
            {
                mConversationCollection = new ObservableCollection<Conversation>();
                mReadOnlyConversationCollection = new ReadOnlyObservableCollection<Conversation>(mConversationCollection);
            }
            return mConversationCollection;
        }
    }
}
