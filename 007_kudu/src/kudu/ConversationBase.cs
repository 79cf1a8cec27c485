using System;
using System.Collections.Generic;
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
    public partial class ConversationBase : PropertyImplementation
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
        internal delegate void PartiesChangedDelegate();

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
        private unsafe std.NativeConversation* mNativeConversation;
        private RecordingStartedDelegate mRecordingStartedDelegate;
        private RecordingStoppedDelegate mRecordingStoppedDelegate;
        private StartRecordingFailedDelegate mStartRecordingFailedDelegate;
        private PartiesChangedDelegate mPartiesChangedDelegate;
        /// <summary>
        /// The native holders of the callbacks this conversation handed the engine.
        /// </summary>
        private readonly List<IntPtr> mConnections = new List<IntPtr>();

        public ConversationBase()
        {
            mReadOnlyParticipants = new ReadOnlyObservableCollection<Participant>(mParticipants);
        }

        /// <summary>
        /// A call the engine holds: its parties are read from it, the end and hold commands act
        /// on it and its recording callbacks are connected.
        /// </summary>
        internal unsafe ConversationBase(std.NativeConversation* native) : this()
        {
            mNativeConversation = native;
            mEndCommand = new GuardedCommand(() => Module1.EndCall(mNativeConversation), null);
            mHoldCommand = new GuardedCommand(() => Module1.HoldCall(mNativeConversation, true), () => Module1.IsCallLive(mNativeConversation));
            mRecordingStartedDelegate = new RecordingStartedDelegate(onRecordingStarted);
            Listen<RecordingStartedHandler>(mRecordingStartedDelegate);
            mRecordingStoppedDelegate = new RecordingStoppedDelegate(onRecordingStopped);
            Listen<RecordingStoppedHandler>(mRecordingStoppedDelegate);
            mStartRecordingFailedDelegate = new StartRecordingFailedDelegate(raise_StartRecordingFailed);
            Listen<StartRecordingFailedHandler>(mStartRecordingFailedDelegate);
            mPartiesChangedDelegate = new PartiesChangedDelegate(onPartiesChanged);
            Listen<PartiesChangedConnection>(mPartiesChangedDelegate);
            onPartiesChanged();
        }

        internal unsafe std.NativeConversation* NativeConversation
        {
            get
            {
                return mNativeConversation;
            }
        }

        /// <summary>
        /// Hands the engine a callback on this call; the holder goes when the call is disposed.
        /// </summary>
        internal unsafe void Listen<THolder>(Delegate callback) where THolder : unmanaged
        {
            mConnections.Add((IntPtr)Module1.ListenService<THolder>(mNativeConversation, callback));
        }

        private void onRecordingStarted()
        {
            onRecordingChange(true);
            raise_RecordingStarted();
        }

        private unsafe void onRecordingStopped(NativeString* folder, NativeString* file, NativeString* extension, [MarshalAs(UnmanagedType.U1)] bool flag)
        {
            onRecordingChange(false);
            raise_RecordingStopped(Module1.ReadNativeString(folder), Module1.ReadNativeString(file), Module1.ReadNativeString(extension), flag);
        }

        internal virtual void onRecordingChange([MarshalAs(UnmanagedType.U1)] bool recording)
        {
        }

        /// <summary>
        /// Brings the participants in line with the call's parties in the engine: a party that
        /// left is removed, one that joined is added.
        /// </summary>
        private unsafe void onPartiesChanged()
        {
            List<int> parties = Module1.GetCallParties(mNativeConversation);
            foreach (Participant participant in new List<Participant>(mParticipants))
            {
                if (!parties.Contains(participant.PartyId))
                {
                    mParticipants.Remove(participant);
                    raise_ParticipantRemoved(participant);
                    participant.Dispose();
                }
            }
            foreach (int party in parties)
            {
                bool known = false;
                foreach (Participant participant in mParticipants)
                {
                    known |= participant.PartyId == party;
                }
                if (!known)
                {
                    Participant participant = new Participant(mNativeConversation, party);
                    mParticipants.Add(participant);
                    raise_ParticipantAdded(participant);
                }
            }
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
                    try
                    {
                        ReleaseNative();
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
            }
            else
            {
                try
                {
                    ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    public partial class ConversationBase
    {
        /// <summary>
        /// The callbacks are taken back and the engine lets go of the call, once.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            foreach (IntPtr connection in mConnections)
            {
                Module1.delete((void*)connection, 0u);
            }
            mConnections.Clear();
            if (mNativeConversation != null)
            {
                Module1.ReleaseCall(mNativeConversation);
                Module1.delete(mNativeConversation, 0u);
                mNativeConversation = null;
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
