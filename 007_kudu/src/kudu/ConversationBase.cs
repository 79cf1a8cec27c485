using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// What every kind of call has in common (the conversation itself, the related call of a
    /// transfer, the call that joins a conference): its participants, the call commands and the
    /// recording events.
    /// </summary>
    public class ConversationBase : PropertyImplementation
    {
        internal delegate void RemotePartyIsConferenceFocusDelegate();
        internal delegate void MediaTypeChangeDelegate(NativeInterop.ConversationBase.MediaType mediaType);
        internal delegate void StartRecordingFailedDelegate();
        internal delegate void RecordingStartedDelegate();
        internal unsafe delegate void RecordingStoppedDelegate(NativeString* first, NativeString* second, NativeString* third, [MarshalAs(UnmanagedType.U1)] bool flag);
        internal delegate void OnCanUnlockCallUpdateDelegate();
        internal delegate void OnCanLockCallUpdateDelegate();
        internal delegate void OnCanStartMyVideoUpdateDelegate();
        internal delegate void OnCanStopMyVideoUpdateDelegate();

        private kudu.RecordingStartedDelegate mRecordingStarted;
        private kudu.RecordingStoppedDelegate mRecordingStopped;
        private kudu.StartRecordingFailedDelegate mStartRecordingFailed;
        private kudu.RemotePartyIsConferenceFocusDelegate mRemotePartyIsConferenceFocus;
        private ParticipantAddedDelegate mParticipantAdded;
        private ParticipantRemovedDelegate mParticipantRemoved;
        private readonly ObservableCollection<Participant> mParticipants = new ObservableCollection<Participant>();
        private readonly ReadOnlyObservableCollection<Participant> mReadOnlyParticipants;
        private BasicCommand mEndCommand;
        private BasicCommand mHoldCommand;
        private string mIVRDisplay = string.Empty;

        public ConversationBase()
        {
            mReadOnlyParticipants = new ReadOnlyObservableCollection<Participant>(mParticipants);
        }

        public event kudu.RecordingStartedDelegate RecordingStarted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mRecordingStarted = (kudu.RecordingStartedDelegate)Delegate.Combine(mRecordingStarted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mRecordingStarted = (kudu.RecordingStartedDelegate)Delegate.Remove(mRecordingStarted, value);
            }
        }

        [SpecialName]
        protected void raise_RecordingStarted()
        {
            kudu.RecordingStartedDelegate handler = mRecordingStarted;
            if (handler != null)
            {
                handler();
            }
        }

        public event kudu.RecordingStoppedDelegate RecordingStopped
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mRecordingStopped = (kudu.RecordingStoppedDelegate)Delegate.Combine(mRecordingStopped, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mRecordingStopped = (kudu.RecordingStoppedDelegate)Delegate.Remove(mRecordingStopped, value);
            }
        }

        [SpecialName]
        protected void raise_RecordingStopped(string value0, string value1, string value2, [MarshalAs(UnmanagedType.U1)] bool value3)
        {
            kudu.RecordingStoppedDelegate handler = mRecordingStopped;
            if (handler != null)
            {
                handler(value0, value1, value2, value3);
            }
        }

        public event kudu.StartRecordingFailedDelegate StartRecordingFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mStartRecordingFailed = (kudu.StartRecordingFailedDelegate)Delegate.Combine(mStartRecordingFailed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mStartRecordingFailed = (kudu.StartRecordingFailedDelegate)Delegate.Remove(mStartRecordingFailed, value);
            }
        }

        [SpecialName]
        protected void raise_StartRecordingFailed()
        {
            kudu.StartRecordingFailedDelegate handler = mStartRecordingFailed;
            if (handler != null)
            {
                handler();
            }
        }

        public event kudu.RemotePartyIsConferenceFocusDelegate RemotePartyIsConferenceFocus
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mRemotePartyIsConferenceFocus = (kudu.RemotePartyIsConferenceFocusDelegate)Delegate.Combine(mRemotePartyIsConferenceFocus, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mRemotePartyIsConferenceFocus = (kudu.RemotePartyIsConferenceFocusDelegate)Delegate.Remove(mRemotePartyIsConferenceFocus, value);
            }
        }

        [SpecialName]
        protected void raise_RemotePartyIsConferenceFocus()
        {
            kudu.RemotePartyIsConferenceFocusDelegate handler = mRemotePartyIsConferenceFocus;
            if (handler != null)
            {
                handler();
            }
        }

        public event ParticipantAddedDelegate ParticipantAdded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mParticipantAdded = (ParticipantAddedDelegate)Delegate.Combine(mParticipantAdded, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mParticipantAdded = (ParticipantAddedDelegate)Delegate.Remove(mParticipantAdded, value);
            }
        }

        [SpecialName]
        protected void raise_ParticipantAdded(Participant value0)
        {
            ParticipantAddedDelegate handler = mParticipantAdded;
            if (handler != null)
            {
                handler(value0);
            }
        }

        public event ParticipantRemovedDelegate ParticipantRemoved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mParticipantRemoved = (ParticipantRemovedDelegate)Delegate.Combine(mParticipantRemoved, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mParticipantRemoved = (ParticipantRemovedDelegate)Delegate.Remove(mParticipantRemoved, value);
            }
        }

        [SpecialName]
        protected void raise_ParticipantRemoved(Participant value0)
        {
            ParticipantRemovedDelegate handler = mParticipantRemoved;
            if (handler != null)
            {
                handler(value0);
            }
        }

        public ReadOnlyObservableCollection<Participant> AllParticipants
        {
            get
            {
                return mReadOnlyParticipants;
            }
        }

        public BasicCommand EndCommand
        {
            get
            {
                return mEndCommand;
            }
        }

        public BasicCommand HoldCommand
        {
            get
            {
                return mHoldCommand;
            }
        }

        /// <summary>
        /// Digits typed during the call (for an IVR menu), shown in the call panel. Setting it
        /// raises PropertyChanged only on a change.
        /// </summary>
        public string IVRDisplay
        {
            get
            {
                return mIVRDisplay;
            }
            set
            {
                string text = value ?? string.Empty;
                if (!string.Equals(mIVRDisplay, text, StringComparison.Ordinal))
                {
                    mIVRDisplay = text;
                    NotifyPropertyChanged("IVRDisplay");
                }
            }
        }

        /// <summary>
        /// Each participant is disposed after the list is cleared, so views let go of them first.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Participant[] participants = new Participant[mParticipants.Count];
                    mParticipants.CopyTo(participants, 0);
                    mParticipants.Clear();
                    foreach (Participant participant in participants)
                    {
                        participant.Dispose();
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

    /// <summary>
    /// Base of the call that joins a conference.
    /// </summary>
    public class JoinConversationBase : ConversationBase
    {
    }
}
