// Stands in for the native half of the bridge: the engine's calls behind kudu.ConversationService,
// its conversations and participants, and the video services. The engine keeps its calls in
// memory, does no networking and answers through the callbacks the bridge connected: a placed call
// is announced and goes ringing, then connected (the far end answers at once); ending, holding,
// resuming, transferring, merging, adding a party, recording and pausing the video each come back
// the same way, and whether a call's address is a contact's is told from the contacts' addresses
// the contact list handed the engine. No media flows, so a recording is a silent wave file. An
// incoming call and a refer come only from the far end: RingIncomingCall and RaiseIncomingRefer
// play it.
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The holder of a conversation's parties-changed callback.
/// </summary>
internal struct PartiesChangedConnection { }

internal partial class Module1
{
    /// <summary>
    /// One remote party of a call: its number in the call, its address and how it is shown.
    /// </summary>
    private sealed class EngineParty
    {
        internal int Id;
        internal string Address;
        internal string DisplayName;
        internal int AddressType;
    }

    /// <summary>
    /// A call the engine holds: the conversation service that owns it, its parties and status,
    /// and the tones and recording sent into it.
    /// </summary>
    private sealed class EngineCall
    {
        internal IntPtr Service;
        internal readonly List<EngineParty> Parties = new List<EngineParty>();
        internal int Status;
        internal bool Incoming;
        internal bool Video;
        internal bool Anonymous;
        internal bool Conference;
        internal DateTime Started;
        internal readonly List<char> Tones = new List<char>();
        internal string RecordingFolder;
        internal string RecordingFile;
        internal IntPtr Toast;
    }

    // The values of NativeInterop.Conversation.ConnectionStatus, in the order of the bridge's enum.
    private const int CallCalling = 0;
    private const int CallRinging = 1;
    private const int CallIncomingRinging = 2;
    private const int CallVideoIncomingRinging = 3;
    private const int CallConnected = 4;
    private const int CallVideoConnected = 5;
    private const int CallOnHold = 6;
    private const int CallEnded = 8;

    /// <summary>
    /// The engine's calls, by native conversation.
    /// </summary>
    private static readonly Dictionary<IntPtr, EngineCall> engineCalls = new Dictionary<IntPtr, EngineCall>();
    private static int lastParty;

    private static EngineCall FindCall(IntPtr conversation)
    {
        lock (engineCalls)
        {
            EngineCall call;
            engineCalls.TryGetValue(conversation, out call);
            return call;
        }
    }

    private static unsafe std.NativeConversation* NewCall(IntPtr service, string address, string displayName, bool incoming, bool video, bool anonymous)
    {
        std.NativeConversation* conversation = CreateService<std.NativeConversation>();
        EngineCall call = new EngineCall { Service = service, Incoming = incoming, Video = video, Anonymous = anonymous, Started = DateTime.Now };
        call.Status = incoming ? (video ? CallVideoIncomingRinging : CallIncomingRinging) : CallCalling;
        lock (engineCalls)
        {
            call.Parties.Add(new EngineParty { Id = ++lastParty, Address = address, DisplayName = displayName ?? address });
            engineCalls[(IntPtr)conversation] = call;
        }
        return conversation;
    }

    /// <summary>
    /// The service's callbacks of type TCallback; an incoming call belongs to every service.
    /// </summary>
    private static unsafe void RaiseCallService<TCallback>(EngineCall call, Action<TCallback> raise) where TCallback : class
    {
        RaiseService<TCallback>((void*)call.Service, raise);
    }

    private static unsafe void RaiseLinesInUse(EngineCall call)
    {
        foreach (IntPtr holder in ServiceHolders<kudu.ConversationService.PropertyChangeDelegate>((void*)call.Service))
        {
            cukz((kudu.kar*)holder);
        }
    }

    private static unsafe void RaiseAllIncomingStatus(EngineCall call)
    {
        foreach (IntPtr holder in ServiceHolders<kudu.ConversationService.AllIncomingConvStatusChangedDelegate>((void*)call.Service))
        {
            cukv((kudu.kav*)holder);
        }
    }

    /// <summary>
    /// Moves a call to a new status and tells the conversation; an ended call then leaves its
    /// service.
    /// </summary>
    private static unsafe void SetCallStatus(std.NativeConversation* conversation, int status)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        int previous;
        lock (engineCalls)
        {
            if (call == null || call.Status == status || call.Status == CallEnded)
            {
                return;
            }
            previous = call.Status;
            call.Status = status;
        }
        foreach (IntPtr holder in ServiceHolders<kudu.Conversation.ConnectionStatusChangeDelegate>(conversation))
        {
            RaiseConnectionStatusChanged((kudu.ConnectionStatusChangeHandler*)holder, (NativeInterop.Conversation.ConnectionStatus)previous, (NativeInterop.Conversation.ConnectionStatus)status);
        }
        if (previous == CallIncomingRinging || previous == CallVideoIncomingRinging)
        {
            RemoveToast((std.NativeToast*)call.Toast);
            call.Toast = IntPtr.Zero;
            RaiseAllIncomingStatus(call);
        }
        if (status == CallVideoConnected && previous != CallOnHold)
        {
            videoPaused = false;
            RaiseService<kudu.RemoteVideoService.RemoteVideoReceivedDelegate>(null, callback => callback());
            RaiseService<kudu.LocalVideoService.SendingMyVideoDelegate>(null, callback => callback(true));
        }
        if (status == CallEnded)
        {
            if (call.Video)
            {
                RaiseService<kudu.RemoteVideoService.RemoteVideoStoppedDelegate>(null, callback => callback());
            }
            RaiseCallService<kudu.ConversationService.ConversationRemovedDelegate>(call, callback => callback(conversation, false));
            RaiseLinesInUse(call);
        }
        ReportCallPhoneStatus();
    }

    private static unsafe void Announce(std.NativeConversation* conversation, bool conferenceFocus)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        RaiseCallService<kudu.ConversationService.ConversationAddedDelegate>(call, callback => callback(conversation, call.Incoming, false, true, conferenceFocus));
        RaiseLinesInUse(call);
    }

    /// <summary>
    /// Places a call for the conversation service: the engine announces it, it rings, and the far
    /// end answers at once.
    /// </summary>
    internal static unsafe void PlaceCall(void* service, string address, bool video, bool anonymous)
    {
        std.NativeConversation* conversation = NewCall((IntPtr)service, address, address, false, video, anonymous);
        Announce(conversation, false);
        SetCallStatus(conversation, CallRinging);
        SetCallStatus(conversation, video ? CallVideoConnected : CallConnected);
    }

    /// <summary>
    /// Raiser: the far end calls in; every conversation service hears of the call, ringing.
    /// </summary>
    internal static unsafe void RingIncomingCall(string address, string displayName, bool video)
    {
        std.NativeConversation* conversation = NewCall(IntPtr.Zero, address, displayName, true, video, false);
        Announce(conversation, false);
        EngineCall call = FindCall((IntPtr)conversation);
        call.Toast = (IntPtr)NewToast(kudu.IToast.TypeEnum.Call, address);
        ShowToast((std.NativeToast*)call.Toast);
        RaiseAllIncomingStatus(call);
    }

    /// <summary>
    /// Raiser: the far end asks this side to call another address (a SIP refer).
    /// </summary>
    internal static unsafe void RaiseIncomingRefer(string target)
    {
        std.NativeString* text = NewStartupText(target);
        try
        {
            foreach (IntPtr holder in ServiceHolders<kudu.ConversationService.IncomingReferDelegate>(null))
            {
                cuku((kudu.kaw*)holder, text);
            }
        }
        finally
        {
            FreeStartupText(text);
        }
    }

    /// <summary>
    /// Raiser: the engine allows new calls or no longer does (every line is taken).
    /// </summary>
    internal static unsafe void RaiseNewConversationAllowed(bool allowed)
    {
        foreach (IntPtr holder in ServiceHolders<kudu.ConversationService.NewConversationAllowedDelegate>(null))
        {
            cuky((kudu.kas*)holder, allowed);
        }
    }

    /// <summary>
    /// The call a call toast tells of, or null; a toast taken down tells of none.
    /// </summary>
    internal static unsafe std.NativeConversation* ToastCall(std.NativeToast* toast)
    {
        lock (engineCalls)
        {
            foreach (KeyValuePair<IntPtr, EngineCall> call in engineCalls)
            {
                if (call.Value.Toast == (IntPtr)toast)
                {
                    return (std.NativeConversation*)call.Key;
                }
            }
        }
        return null;
    }

    internal static unsafe int GetCallStatus(std.NativeConversation* conversation)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        return call == null ? CallEnded : call.Status;
    }

    internal static unsafe bool IsIncomingCall(std.NativeConversation* conversation)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        return call != null && call.Incoming;
    }

    /// <summary>
    /// The call is connected and not on hold, so it can be held.
    /// </summary>
    internal static unsafe bool IsCallLive(std.NativeConversation* conversation)
    {
        int status = GetCallStatus(conversation);
        return status == CallConnected || status == CallVideoConnected;
    }

    /// <summary>
    /// The call was placed hiding the caller's identity.
    /// </summary>
    internal static unsafe bool IsAnonymousCall(std.NativeConversation* conversation)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        return call != null && call.Anonymous;
    }

    internal static unsafe bool IsConferenceCall(std.NativeConversation* conversation)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        return call != null && call.Conference;
    }

    internal static unsafe DateTime GetCallStartTime(std.NativeConversation* conversation)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        return call == null ? DateTime.MinValue : call.Started;
    }

    /// <summary>
    /// The numbers of the call's parties, in the order they joined.
    /// </summary>
    internal static unsafe List<int> GetCallParties(std.NativeConversation* conversation)
    {
        List<int> parties = new List<int>();
        EngineCall call = FindCall((IntPtr)conversation);
        if (call != null)
        {
            lock (engineCalls)
            {
                foreach (EngineParty party in call.Parties)
                {
                    parties.Add(party.Id);
                }
            }
        }
        return parties;
    }

    internal static unsafe void GetCallParty(std.NativeConversation* conversation, int id, out string address, out string displayName, out int addressType)
    {
        address = displayName = null;
        addressType = 0;
        EngineCall call = FindCall((IntPtr)conversation);
        if (call == null)
        {
            return;
        }
        lock (engineCalls)
        {
            foreach (EngineParty party in call.Parties)
            {
                if (party.Id == id)
                {
                    address = party.Address;
                    displayName = party.DisplayName;
                    addressType = party.AddressType;
                }
            }
        }
    }

    /// <summary>
    /// The tones sent into the call, in order.
    /// </summary>
    internal static unsafe string GetCallTones(std.NativeConversation* conversation)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        return call == null ? string.Empty : new string(call.Tones.ToArray());
    }

    internal static unsafe void AnswerCall(std.NativeConversation* conversation)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        if (call != null && (call.Status == CallIncomingRinging || call.Status == CallVideoIncomingRinging))
        {
            SetCallStatus(conversation, call.Video ? CallVideoConnected : CallConnected);
        }
    }

    /// <summary>
    /// Ends or declines the call; a call already over stays as it is.
    /// </summary>
    internal static unsafe void EndCall(std.NativeConversation* conversation)
    {
        SetCallStatus(conversation, CallEnded);
    }

    internal static unsafe void HoldCall(std.NativeConversation* conversation, bool hold)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        if (call == null)
        {
            return;
        }
        if (hold && (call.Status == CallConnected || call.Status == CallVideoConnected))
        {
            SetCallStatus(conversation, CallOnHold);
        }
        else if (!hold && call.Status == CallOnHold)
        {
            SetCallStatus(conversation, call.Video ? CallVideoConnected : CallConnected);
        }
    }

    /// <summary>
    /// Drops one party; a call left with none ends.
    /// </summary>
    internal static unsafe void HangupParty(std.NativeConversation* conversation, int id)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        if (call == null)
        {
            return;
        }
        bool last;
        lock (engineCalls)
        {
            call.Parties.RemoveAll(party => party.Id == id);
            last = call.Parties.Count == 0;
        }
        if (last)
        {
            EndCall(conversation);
        }
        else
        {
            RaiseService<kudu.ConversationBase.PartiesChangedDelegate>(conversation, callback => callback());
        }
    }

    /// <summary>
    /// Starts a transfer: the call is held and a second call to the target is placed, which the
    /// far end answers at once; the bridge follows it as the related conversation.
    /// </summary>
    internal static unsafe std.NativeConversation* StartTransfer(std.NativeConversation* conversation, string target)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        if (call == null || call.Status == CallEnded)
        {
            return null;
        }
        HoldCall(conversation, true);
        std.NativeConversation* related = NewCall(call.Service, target, target, false, false, call.Anonymous);
        lock (engineCalls)
        {
            FindCall((IntPtr)related).Status = CallConnected;
        }
        return related;
    }

    /// <summary>
    /// Completes a transfer: the two far ends are joined, and both calls end on this side.
    /// </summary>
    internal static unsafe void CompleteTransfer(std.NativeConversation* conversation, std.NativeConversation* related)
    {
        lock (engineCalls)
        {
            engineCalls.Remove((IntPtr)related);
        }
        EndCall(conversation);
    }

    /// <summary>
    /// Joins the service's other calls into the target, which becomes a conference; the joined
    /// calls end.
    /// </summary>
    internal static unsafe void MergeCalls(std.NativeConversation* target)
    {
        EngineCall conference = FindCall((IntPtr)target);
        if (conference == null || conference.Status == CallEnded)
        {
            return;
        }
        List<IntPtr> joined = new List<IntPtr>();
        lock (engineCalls)
        {
            foreach (KeyValuePair<IntPtr, EngineCall> other in engineCalls)
            {
                if (other.Value != conference && other.Value.Service == conference.Service && other.Value.Status != CallEnded)
                {
                    conference.Parties.AddRange(other.Value.Parties);
                    joined.Add(other.Key);
                }
            }
            conference.Conference = true;
        }
        foreach (IntPtr other in joined)
        {
            EndCall((std.NativeConversation*)other);
        }
        RaiseService<kudu.ConversationBase.PartiesChangedDelegate>(target, callback => callback());
        foreach (IntPtr holder in ServiceHolders<kudu.Conversation.OnIsConferenceChangeDelegate>(target))
        {
            RaiseIsConferenceChanged((kudu.IsConferenceChangeHandler*)holder, true);
        }
        HoldCall(target, false);
    }

    /// <summary>
    /// Sends a dial pad tone into the call in progress that is not on hold.
    /// </summary>
    private static void SendToneIntoLiveCall(char key)
    {
        lock (engineCalls)
        {
            foreach (EngineCall call in engineCalls.Values)
            {
                if (call.Status == CallConnected || call.Status == CallVideoConnected)
                {
                    call.Tones.Add(key);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Starts recording a connected call into the folder; a call not connected fails to record.
    /// </summary>
    internal static unsafe void StartCallRecording(std.NativeConversation* conversation, string folder)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        bool started = false;
        if (call != null && (call.Status == CallConnected || call.Status == CallVideoConnected) && Directory.Exists(folder))
        {
            call.RecordingFolder = folder;
            call.RecordingFile = "call-" + DateTime.Now.ToString("yyyyMMdd-HHmmss", System.Globalization.CultureInfo.InvariantCulture);
            started = true;
        }
        foreach (IntPtr holder in ServiceHolders<kudu.ConversationBase.RecordingStartedDelegate>(conversation))
        {
            if (started)
            {
                RaiseRecordingStarted((kudu.RecordingStartedHandler*)holder);
            }
        }
        if (!started)
        {
            foreach (IntPtr holder in ServiceHolders<kudu.ConversationBase.StartRecordingFailedDelegate>(conversation))
            {
                RaiseStartRecordingFailed((kudu.StartRecordingFailedHandler*)holder);
            }
        }
    }

    /// <summary>
    /// Ends the recording and writes its file: no media flowed, so it is a silent wave file. It is
    /// told as its folder ending in a separator, its name and its extension with the dot, so that
    /// the three joined are its path.
    /// </summary>
    internal static unsafe void StopCallRecording(std.NativeConversation* conversation)
    {
        EngineCall call = FindCall((IntPtr)conversation);
        if (call == null || call.RecordingFile == null)
        {
            return;
        }
        string folder = call.RecordingFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string file = call.RecordingFile;
        call.RecordingFolder = call.RecordingFile = null;
        WriteSilentWave(folder + file + ".wav");
        std.NativeString* first = NewStartupText(folder);
        std.NativeString* second = NewStartupText(file);
        std.NativeString* third = NewStartupText(".wav");
        try
        {
            foreach (IntPtr holder in ServiceHolders<kudu.ConversationBase.RecordingStoppedDelegate>(conversation))
            {
                RaiseRecordingStopped((kudu.RecordingStoppedHandler*)holder, first, second, third, false);
            }
        }
        finally
        {
            FreeStartupText(first);
            FreeStartupText(second);
            FreeStartupText(third);
        }
    }

    /// <summary>
    /// A wave file with no samples: 8 kHz, 16-bit, mono.
    /// </summary>
    private static void WriteSilentWave(string path)
    {
        using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
        {
            writer.Write(new[] { 'R', 'I', 'F', 'F' });
            writer.Write(36);
            writer.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)1);
            writer.Write(8000);
            writer.Write(16000);
            writer.Write((short)2);
            writer.Write((short)16);
            writer.Write(new[] { 'd', 'a', 't', 'a' });
            writer.Write(0);
        }
    }

    /// <summary>
    /// Stops or restarts sending the own video; the local video service hears of a change. A
    /// video call that connects sends it again.
    /// </summary>
    internal static unsafe void PauseVideo(bool paused)
    {
        if (videoPaused == paused)
        {
            return;
        }
        videoPaused = paused;
        RaiseService<kudu.LocalVideoService.SendingMyVideoDelegate>(null, callback => callback(!paused));
    }

    private static bool videoPaused;

    /// <summary>
    /// The addresses that the bridge's is-a-contact callbacks follow, by the callbacks' holders.
    /// </summary>
    private static readonly Dictionary<IntPtr, string> contactAddressWatchers = new Dictionary<IntPtr, string>();

    /// <summary>
    /// Hands the engine a callback that follows whether the address is one of the contacts' it
    /// holds: it is told at once, and again when a contact with the address is kept.
    /// </summary>
    internal static unsafe kudu.IsContactUpdateHandler* WatchIsContact(string address, Delegate callback)
    {
        kudu.IsContactUpdateHandler* holder = ListenService<kudu.IsContactUpdateHandler>(null, callback);
        bool isContact = false;
        lock (contactPresences)
        {
            contactAddressWatchers[(IntPtr)holder] = address;
            foreach (string contactAddress in watchedAddresses.Keys)
            {
                isContact |= SameAddress(contactAddress, address);
            }
        }
        RaiseIsContactUpdated(holder, isContact);
        return holder;
    }

    /// <summary>
    /// The callbacks that follow the address hear that it is a contact's.
    /// </summary>
    private static unsafe void TellIsContact(string address)
    {
        List<IntPtr> holders = ServiceHolders<kudu.CallInfo.OnIsContactUpdateDelegate>(null);
        List<IntPtr> matching = new List<IntPtr>();
        lock (contactPresences)
        {
            foreach (IntPtr holder in new List<IntPtr>(contactAddressWatchers.Keys))
            {
                if (!holders.Contains(holder))
                {
                    contactAddressWatchers.Remove(holder);
                }
                else if (SameAddress(contactAddressWatchers[holder], address))
                {
                    matching.Add(holder);
                }
            }
        }
        foreach (IntPtr holder in matching)
        {
            RaiseIsContactUpdated((kudu.IsContactUpdateHandler*)holder, true);
        }
    }

    /// <summary>
    /// Two addresses name the same party when they match, any scheme (sip:, tel:) aside.
    /// </summary>
    private static bool SameAddress(string first, string second)
    {
        if (first == null || second == null)
        {
            return false;
        }
        return string.Equals(first.Substring(first.IndexOf(':') + 1), second.Substring(second.IndexOf(':') + 1), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Forgets a call that its conversation let go of.
    /// </summary>
    internal static unsafe void ReleaseCall(std.NativeConversation* conversation)
    {
        lock (engineCalls)
        {
            engineCalls.Remove((IntPtr)conversation);
        }
    }
}
