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
        private CallOptions mOptions;
        private bool mVideoPaused;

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
                        address => StartConversation(address, false, false), address => true);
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
                        address => StartConversation(address, true, false), address => true);
                }
                return mVideoConversationCommand;
            }
        }

        /// <summary>
        /// Pauses the own video of the live call, or resumes it when paused.
        /// </summary>
        public BasicCommand PauseVideoCommand
        {
            get
            {
                if (mPauseVideoCommand == null)
                {
                    mPauseVideoCommand = new GuardedCommand(
                        () =>
                        {
                            mVideoPaused = !mVideoPaused;
                            Module1.PauseVideo(mVideoPaused);
                            NotifyPropertyChanged("VideoPaused");
                        },
                        () => LiveConversation != null);
                }
                return mPauseVideoCommand;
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
        /// Has the engine place a call and lists it; a call placed to add a party to another is
        /// marked so, to be merged into it once answered.
        /// </summary>
        internal void StartConversation(string address, [MarshalAs(UnmanagedType.U1)] bool video, [MarshalAs(UnmanagedType.U1)] bool forConference)
        {
            Module1.PlaceCall(address, video, Options.Anonymous);
            Conversation conversation = new Conversation();
            if (forConference)
            {
                conversation.SetCreatedForConferencing();
            }
            Conversations().Add(conversation);
            NotifyPropertyChanged("LinesInUse");
            raise_NewConversation(conversation, false, false, true);
        }

        /// <summary>
        /// Joins the phone's other calls into the one given, which becomes a conference.
        /// </summary>
        internal void MergeInto(Conversation target)
        {
            foreach (Conversation conversation in new List<Conversation>(Conversations()))
            {
                if (conversation != target && conversation.IsActive())
                {
                    conversation.SetConnectionStatus(Conversation.ConnectionStatusEnum.ENDED);
                }
            }
            target.SetIsConference(true);
            NotifyPropertyChanged("LinesInUse");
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
