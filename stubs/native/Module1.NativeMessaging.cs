// Stands in for the engine's instant messaging, presence, contact store, toasts, directory
// server and file transfers behind the bridge's IM, presence, contact, toast, directory and file
// transfer services: plain in-memory state, no network. What the local user does comes back
// through the callbacks the bridge handed the engine; what only the far end or a server starts
// (a message, a chat state, a presence, a presence request, a directory's entries, a file
// transfer's progress or bytes, or an offered transfer) has a raiser, which a test or a try calls.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The holders of the callbacks a service keeps until the service itself is deleted (the
    /// bridge keeps such callbacks by a pin of its own, not by the holder).
    /// </summary>
    private static readonly HashSet<IntPtr> serviceOwnedHolders = new HashSet<IntPtr>();

    /// <summary>
    /// Hands the service a callback it keeps until it is deleted.
    /// </summary>
    internal static unsafe void HandService(void* service, Delegate handler)
    {
        byte* holder = ListenService<byte>(service, handler);
        lock (serviceListeners)
        {
            serviceOwnedHolders.Add((IntPtr)holder);
        }
    }

    /// <summary>
    /// As HandService, for a class that keeps the callback pinned in a handle field of its own;
    /// the pin is returned.
    /// </summary>
    internal static unsafe IntPtr PinServiceCallback(void* service, Delegate handler)
    {
        HandService(service, handler);
        return GCHandle.ToIntPtr(GCHandle.Alloc(handler));
    }

    /// <summary>
    /// A deleted engine object hears no more callbacks and is dropped from the engine's tables;
    /// the holders it kept itself are freed.
    /// </summary>
    private static void ForgetEngineObject(IntPtr memory)
    {
        lock (serviceListeners)
        {
            foreach (KeyValuePair<IntPtr, ServiceListener> listener in new List<KeyValuePair<IntPtr, ServiceListener>>(serviceListeners))
            {
                if (listener.Value.service == memory)
                {
                    serviceListeners.Remove(listener.Key);
                    listener.Value.root.Free();
                    if (serviceOwnedHolders.Remove(listener.Key))
                    {
                        Marshal.FreeHGlobal(listener.Key);
                    }
                }
            }
        }
        lock (imSessions)
        {
            imSessions.Remove(memory);
        }
        lock (presenceModifiers)
        {
            presenceModifiers.Remove(memory);
        }
        lock (transferWatchers)
        {
            transferWatchers.Remove(memory);
        }
    }

    /// <summary>
    /// Once the phone has started the engine has loaded the user's contact list and the
    /// presences it knows: each contact and presence service hears of it.
    /// </summary>
    private static unsafe void LoadContactsAndPresences()
    {
        RaiseService<kudu.ContactService.ResetHandler>(null, callback => callback());
        RaiseService<kudu.PresenceService.PresenceInitializedCallback>(null, callback => callback(true));
    }
}

internal partial class Module1
{
    /// <summary>
    /// A one-to-one IM session the engine holds: the other party's address and name, and how
    /// it is reached.
    /// </summary>
    private sealed class EngineIMSession
    {
        internal string Address;
        internal string Name;
        internal bool ViaXmpp;
        internal bool HeardFrom;
    }

    private static readonly Dictionary<IntPtr, EngineIMSession> imSessions = new Dictionary<IntPtr, EngineIMSession>();

    /// <summary>
    /// Opens the engine's side of a session with the address; the bridge's session owns the
    /// object returned and listens to it.
    /// </summary>
    internal static unsafe IM* OpenInstantMessage(string address, string name, bool viaXmpp)
    {
        IM* session = CreateService<IM>();
        lock (imSessions)
        {
            imSessions[(IntPtr)session] = new EngineIMSession { Address = address, Name = name, ViaXmpp = viaXmpp };
        }
        return session;
    }

    /// <summary>
    /// The session is over: messages from its address open a new one.
    /// </summary>
    internal static unsafe void CloseInstantMessage(void* session)
    {
        lock (imSessions)
        {
            imSessions.Remove((IntPtr)session);
        }
    }

    /// <summary>
    /// The other party of a session the engine offers.
    /// </summary>
    internal static unsafe string InstantMessagePeer(IM* session, out string name, out bool viaXmpp)
    {
        lock (imSessions)
        {
            EngineIMSession found;
            imSessions.TryGetValue((IntPtr)session, out found);
            name = found == null ? null : found.Name;
            viaXmpp = found != null && found.ViaXmpp;
            return found == null ? null : found.Address;
        }
    }

    private static List<IntPtr> InstantMessageSessionsWith(string address)
    {
        List<IntPtr> found = new List<IntPtr>();
        lock (imSessions)
        {
            foreach (KeyValuePair<IntPtr, EngineIMSession> session in imSessions)
            {
                if (string.Equals(session.Value.Address, address, StringComparison.OrdinalIgnoreCase))
                {
                    found.Add(session.Key);
                }
            }
        }
        return found;
    }

    /// <summary>
    /// Sends a message in the session; one the engine cannot send comes back through the
    /// session's failure callback with the engine's reason.
    /// </summary>
    internal static unsafe void SendInstantMessage(void* session, string plain, string html)
    {
        EngineIMSession open;
        lock (imSessions)
        {
            imSessions.TryGetValue((IntPtr)session, out open);
        }
        if (open == null || !SendInstantMessage(open.Address, open.ViaXmpp, plain, html))
        {
            RaiseService<kudu.IMSession.SendMessageFailureNativeCallback>(session, callback => callback(default(boq.a)));
        }
    }

    /// <summary>
    /// Raiser: a message from the address arrives. With no session open with it, the engine
    /// first offers one, started by the far end, to every IM service; then each session with
    /// the address hears the message, marked first when it is the first the session receives.
    /// </summary>
    internal static unsafe void RaiseIncomingInstantMessage(string address, string name, bool viaXmpp, string plain, string html)
    {
        if (InstantMessageSessionsWith(address).Count == 0)
        {
            IM* offered = OpenInstantMessage(address, name, viaXmpp);
            RaiseService<kudu.IMService.IMAddedCallback>(null, callback => callback(offered));
            delete(offered, 0u);
        }
        std.NativeString* plainText = NewStartupText(plain);
        std.NativeString* htmlText = NewStartupText(html);
        long time = DateTime.Now.Ticks;
        foreach (IntPtr session in InstantMessageSessionsWith(address))
        {
            bool first;
            lock (imSessions)
            {
                first = !imSessions[session].HeardFrom;
                imSessions[session].HeardFrom = true;
            }
            RaiseService<kudu.IMSession.MessageReceivedNativeCallback>((void*)session,
                callback => callback((alu*)session, (cza*)plainText, (cza*)htmlText, time, first, null));
        }
        FreeStartupText(plainText);
        FreeStartupText(htmlText);
    }

    /// <summary>
    /// Raiser: the address starts or stops typing in its sessions.
    /// </summary>
    internal static unsafe void RaiseRemoteChatState(string address, SurIMChatState.ChatState state)
    {
        foreach (IntPtr session in InstantMessageSessionsWith(address))
        {
            RaiseService<kudu.IMChatState.RemoteChatStateUpdateCallback>((void*)session, callback => callback(state));
        }
    }
}

internal partial class Module1
{
    /// <summary>
    /// The presence service each own-presence modifier publishes for.
    /// </summary>
    private static readonly Dictionary<IntPtr, IntPtr> presenceModifiers = new Dictionary<IntPtr, IntPtr>();

    /// <summary>
    /// The contacts' presences as the presence server last told them, by address.
    /// </summary>
    private static readonly Dictionary<string, Client.contacts.PresenceData.StatusEnum> contactPresences = new Dictionary<string, Client.contacts.PresenceData.StatusEnum>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// The addresses the user watches: subscribed to their presence, on the alert list, or both.
    /// </summary>
    private static readonly Dictionary<string, bool[]> watchedAddresses = new Dictionary<string, bool[]>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// The addresses whose presence requests the user accepted, by account.
    /// </summary>
    private static readonly List<KeyValuePair<IntPtr, string>> acceptedPresenceRequests = new List<KeyValuePair<IntPtr, string>>();

    internal static unsafe void* CreatePresenceModifier(void* service)
    {
        void* modifier = CreateService();
        lock (presenceModifiers)
        {
            presenceModifiers[(IntPtr)modifier] = (IntPtr)service;
        }
        return modifier;
    }

    /// <summary>
    /// Publishes the user's presence; the presence service it is published for hears that its
    /// own presence changed.
    /// </summary>
    internal static unsafe void PublishSelfPresence(void* modifier, int status, string note)
    {
        PublishPresence(modifier, status, note);
        IntPtr service;
        lock (presenceModifiers)
        {
            presenceModifiers.TryGetValue((IntPtr)modifier, out service);
        }
        if (service != IntPtr.Zero)
        {
            RaiseService<kudu.PresenceService.SelfPresenceCallback>((void*)service, callback => callback());
        }
    }

    /// <summary>
    /// Subscribes to (or drops) the address's presence and keeps it on (or off) the alert list;
    /// a presence already known for a subscribed address is told at once.
    /// </summary>
    internal static void WatchContact(string address, bool subscribed, bool onAlertList)
    {
        if (string.IsNullOrEmpty(address))
        {
            return;
        }
        Client.contacts.PresenceData.StatusEnum known;
        bool isKnown;
        lock (contactPresences)
        {
            watchedAddresses[address] = new bool[] { subscribed, onAlertList };
            isKnown = contactPresences.TryGetValue(address, out known);
        }
        if (subscribed && isKnown)
        {
            TellContactPresence(address, 0, known, known, string.Empty, true);
        }
        TellIsContact(address);
    }

    /// <summary>
    /// Raiser: the presence server tells the address's presence. Every presence service hears
    /// it; an alert-listed address that becomes available, and a subscribed one that comes online
    /// or goes offline, are also shown as toasts.
    /// </summary>
    internal static unsafe void RaiseContactPresence(string address, int protocol, Client.contacts.PresenceData.StatusEnum status, string note)
    {
        Client.contacts.PresenceData.StatusEnum previous;
        bool[] watched;
        lock (contactPresences)
        {
            if (!contactPresences.TryGetValue(address, out previous))
            {
                previous = Client.contacts.PresenceData.StatusEnum.Offline;
            }
            contactPresences[address] = status;
            watchedAddresses.TryGetValue(address, out watched);
        }
        TellContactPresence(address, protocol, previous, status, note, false);
        bool online = (status & Client.contacts.PresenceData.StatusEnum.Offline) == 0;
        bool wasOnline = (previous & Client.contacts.PresenceData.StatusEnum.Offline) == 0;
        if (watched != null && watched[1] && status == Client.contacts.PresenceData.StatusEnum.Available && previous != status)
        {
            RaiseToast(kudu.IToast.TypeEnum.AlertList, address);
        }
        else if (watched != null && watched[0] && online != wasOnline)
        {
            RaiseToast(online ? kudu.IToast.TypeEnum.OnlinePresence : kudu.IToast.TypeEnum.OfflinePresence, address);
        }
    }

    /// <summary>
    /// The presence the presence server last told for the address, whatever scheme names it
    /// here or there; None when it told none.
    /// </summary>
    internal static Client.contacts.PresenceData.StatusEnum KnownContactPresence(string address)
    {
        lock (contactPresences)
        {
            foreach (KeyValuePair<string, Client.contacts.PresenceData.StatusEnum> known in contactPresences)
            {
                if (SameAddress(known.Key, address))
                {
                    return known.Value;
                }
            }
        }
        return Client.contacts.PresenceData.StatusEnum.None;
    }

    private static unsafe void TellContactPresence(string address, int protocol, Client.contacts.PresenceData.StatusEnum from, Client.contacts.PresenceData.StatusEnum to, string note, bool force)
    {
        std.NativeString* addressText = NewStartupText(address);
        std.NativeString* noteText = NewStartupText(note);
        RaiseService<kudu.PresenceService.ContactPresenceCallback>(null,
            callback => callback(addressText, protocol, (int)from, (int)to, noteText, force));
        FreeStartupText(addressText);
        FreeStartupText(noteText);
    }

    /// <summary>
    /// Raiser: the address asks, through the account, to see the user's presence.
    /// </summary>
    internal static unsafe void RaisePresenceRequest(void* account, string address, string name)
    {
        std.NativeString* addressText = NewStartupText(address);
        std.NativeString* nameText = NewStartupText(name);
        RaiseService<kudu.PresenceService.PresenceRequestCallback>(null,
            callback => callback((blq*)account, addressText, nameText));
        FreeStartupText(addressText);
        FreeStartupText(nameText);
    }

    /// <summary>
    /// Lets the address see the user's presence through the account.
    /// </summary>
    internal static unsafe void AcceptPresenceRequest(void* account, string address)
    {
        lock (acceptedPresenceRequests)
        {
            acceptedPresenceRequests.Add(new KeyValuePair<IntPtr, string>((IntPtr)account, address));
        }
    }

    internal static unsafe bool IsPresenceRequestAccepted(void* account, string address)
    {
        lock (acceptedPresenceRequests)
        {
            return acceptedPresenceRequests.Exists(accepted => accepted.Key == (IntPtr)account
                && string.Equals(accepted.Value, address, StringComparison.OrdinalIgnoreCase));
        }
    }
}

internal partial class Module1
{
    /// <summary>
    /// The toasts the engine has shown: their kind and the address they tell of.
    /// </summary>
    private static readonly Dictionary<IntPtr, KeyValuePair<kudu.IToast.TypeEnum, string>> engineToasts = new Dictionary<IntPtr, KeyValuePair<kudu.IToast.TypeEnum, string>>();

    /// <summary>
    /// Shows a toast: every toast service hears of it.
    /// </summary>
    private static unsafe void RaiseToast(kudu.IToast.TypeEnum type, string address)
    {
        ShowToast(NewToast(type, address));
    }

    private static unsafe std.NativeToast* NewToast(kudu.IToast.TypeEnum type, string address)
    {
        std.NativeToast* toast = CreateService<std.NativeToast>();
        lock (engineToasts)
        {
            engineToasts[(IntPtr)toast] = new KeyValuePair<kudu.IToast.TypeEnum, string>(type, address);
        }
        return toast;
    }

    private static unsafe void ShowToast(std.NativeToast* toast)
    {
        RaiseService<kudu.ToastService.OnToastAddedDelegate>(null, callback => callback(toast));
    }

    /// <summary>
    /// Takes a toast down: every toast service hears of it.
    /// </summary>
    private static unsafe void RemoveToast(std.NativeToast* toast)
    {
        lock (engineToasts)
        {
            if (!engineToasts.Remove((IntPtr)toast))
            {
                return;
            }
        }
        RaiseService<kudu.ToastService.OnToastRemovedDelegate>(null, callback => callback(toast));
        delete(toast, 0u);
    }

    internal static unsafe kudu.IToast.TypeEnum ToastKind(std.NativeToast* toast, out string address)
    {
        lock (engineToasts)
        {
            KeyValuePair<kudu.IToast.TypeEnum, string> found;
            engineToasts.TryGetValue((IntPtr)toast, out found);
            address = found.Value;
            return found.Key;
        }
    }

    /// <summary>
    /// The native presence toast behind a presence toast the engine shows.
    /// </summary>
    internal static unsafe std.PresenceNativeValue* NewPresenceToast(bool online)
    {
        NativeInterop.PresenceToast* toast = CreateService<NativeInterop.PresenceToast>();
        lock (presenceToastsOnline)
        {
            presenceToastsOnline[(IntPtr)toast] = online;
        }
        std.PresenceNativeValue* value = CreateService<std.PresenceNativeValue>();
        *(NativeInterop.PresenceToast**)value = toast;
        return value;
    }
}

internal partial class Module1
{
    /// <summary>
    /// The entries of a search's answer, by the answer's native list.
    /// </summary>
    private static readonly Dictionary<IntPtr, List<string[]>> directoryAnswers = new Dictionary<IntPtr, List<string[]>>();

    /// <summary>
    /// Searches the directory for the service; the answer comes back through its query callback.
    /// </summary>
    internal static unsafe void QueryDirectory(void* service, string text, Dictionary<int, string> fields)
    {
        int status;
        List<string[]> found = QueryDirectory(text, fields, out status);
        DirectoryObjectList* list = CreateService<DirectoryObjectList>();
        lock (directoryAnswers)
        {
            directoryAnswers[(IntPtr)list] = found;
        }
        RaiseService<kudu.DirectoryService.QueryCompleteCallback>(service, callback => callback(list, (QueryStatusT)status));
        lock (directoryAnswers)
        {
            directoryAnswers.Remove((IntPtr)list);
        }
        delete(list, 0u);
    }

    internal static unsafe List<string[]> DirectoryListEntries(DirectoryObjectList* list)
    {
        lock (directoryAnswers)
        {
            List<string[]> found;
            return directoryAnswers.TryGetValue((IntPtr)list, out found) ? found : new List<string[]>();
        }
    }

    /// <summary>
    /// Raiser: the directory server holds these entries, each its values by property number.
    /// </summary>
    internal static void RaiseDirectoryEntries(params string[][] entries)
    {
        lock (directoryEntries)
        {
            directoryEntries.Clear();
            directoryEntries.AddRange(entries);
        }
    }
}

internal partial class Module1
{
    /// <summary>
    /// The bridge's objects that hear a transfer's progress and end, by the transfer.
    /// </summary>
    private static readonly Dictionary<IntPtr, int> transferWatchers = new Dictionary<IntPtr, int>();

    /// <summary>
    /// The transfers the engine offers or starts, by their native object.
    /// </summary>
    private static readonly Dictionary<IntPtr, int> transferObjects = new Dictionary<IntPtr, int>();

    internal static unsafe void WatchFileTransfer(void* watcher, int transfer)
    {
        lock (transferWatchers)
        {
            transferWatchers[(IntPtr)watcher] = transfer;
        }
    }

    /// <summary>
    /// Offers files to the address; the service that asked hears of the new transfer, which
    /// waits for the other party.
    /// </summary>
    internal static unsafe void StartFileTransfer(void* service, string address, string instance, string name, IList<string> files)
    {
        int transfer = StartFileTransfer(address, instance, files.Count);
        lock (fileTransfers)
        {
            fileTransfers[transfer].Name = name;
            fileTransfers[transfer].Paths = new List<string>(files);
        }
        e52* native = NewTransferObject(transfer);
        RaiseService<kudu.FileTransferService.OutgoingTransferCallback>(service, callback => callback(native));
        delete(native, 0u);
    }

    private static unsafe e52* NewTransferObject(int transfer)
    {
        e52* native = CreateService<e52>();
        lock (transferObjects)
        {
            transferObjects[(IntPtr)native] = transfer;
        }
        return native;
    }

    /// <summary>
    /// The transfer behind a transfer object the engine hands over: its number, the other
    /// party's name and the files.
    /// </summary>
    internal static unsafe int FileTransferOf(e52* native, out string name, out List<string> files)
    {
        int transfer;
        lock (transferObjects)
        {
            transferObjects.TryGetValue((IntPtr)native, out transfer);
        }
        lock (fileTransfers)
        {
            EngineFileTransfer found;
            fileTransfers.TryGetValue(transfer, out found);
            name = found == null ? null : found.Name;
            files = found == null || found.Paths == null ? new List<string>() : found.Paths;
        }
        return transfer;
    }

    /// <summary>
    /// Raiser: the address offers files; every file transfer service hears of the offer, which
    /// waits for the user to accept or decline it.
    /// </summary>
    internal static unsafe void RaiseIncomingFileTransfer(string address, string name, params string[] files)
    {
        EngineFileTransfer transfer = new EngineFileTransfer { Address = address, Files = files.Length, Name = name, Paths = new List<string>(files), State = (int)kudu.FileTransferRequest.StateEnum.Accepting };
        int number;
        lock (fileTransfers)
        {
            lastFileTransfer++;
            number = lastFileTransfer;
            fileTransfers[number] = transfer;
        }
        e52* native = NewTransferObject(number);
        RaiseService<kudu.FileTransferService.IncomingTransferCallback>(null, callback => callback(native));
        delete(native, 0u);
    }

    /// <summary>
    /// Raiser: the bytes of the transfers with the address move on; a transfer that was waiting
    /// streams from now on.
    /// </summary>
    internal static unsafe void RaiseFileTransferProgress(string address, uint bytes)
    {
        List<IntPtr> moved;
        foreach (IntPtr watcher in TransferWatchersWith(address, (int)kudu.FileTransferRequest.StateEnum.Streaming, out moved))
        {
            if (moved.Contains(watcher))
            {
                RaiseService<kudu.FileTransferRequest.StateChangedCallback>((void*)watcher, callback => callback((SurFileTransferRequest.State)kudu.FileTransferRequest.StateEnum.Streaming));
            }
            RaiseService<kudu.FileTransferRequest.TotalProgressUpdatedCallback>((void*)watcher, callback => callback(bytes));
            RaiseService<kudu.FileTransferItem.ProgressUpdatedCallback>((void*)watcher, callback => callback(bytes));
        }
    }

    /// <summary>
    /// Raiser: the address sends bytes of one of the files it offered; each accepted transfer of
    /// that file from the address writes them on at the end of its file in the chosen folder.
    /// </summary>
    internal static void RaiseFileTransferData(string address, string file, byte[] data)
    {
        lock (fileTransfers)
        {
            foreach (KeyValuePair<int, EngineFileTransfer> transfer in fileTransfers)
            {
                if (string.Equals(transfer.Value.Address, address, StringComparison.OrdinalIgnoreCase) && transfer.Value.Folder != null
                    && transfer.Value.State == (int)kudu.FileTransferRequest.StateEnum.Streaming && transfer.Value.Paths.Contains(file))
                {
                    using (System.IO.FileStream stream = new System.IO.FileStream(FileTransferItemPath(transfer.Key, file), System.IO.FileMode.Append))
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Raiser: the transfers with the address end, all sent or failed: their files first, then
    /// the transfers.
    /// </summary>
    internal static unsafe void RaiseFileTransferEnded(string address, bool failed)
    {
        int state = failed ? (int)kudu.FileTransferRequest.StateEnum.Failed : (int)kudu.FileTransferRequest.StateEnum.Finished;
        List<IntPtr> moved;
        List<IntPtr> watchers = TransferWatchersWith(address, state, out moved);
        foreach (IntPtr watcher in watchers)
        {
            if (failed)
            {
                RaiseService<kudu.FileTransferItem.FailedCallback>((void*)watcher, callback => callback());
            }
            else
            {
                RaiseService<kudu.FileTransferItem.FinishedCallback>((void*)watcher, callback => callback());
            }
        }
        foreach (IntPtr watcher in watchers)
        {
            RaiseService<kudu.FileTransferRequest.StateChangedCallback>((void*)watcher, callback => callback((SurFileTransferRequest.State)state));
        }
    }

    /// <summary>
    /// The items of a declined or cancelled transfer hear that they are cancelled.
    /// </summary>
    private static unsafe void TellFileTransferCancelled(int transfer)
    {
        foreach (IntPtr watcher in TransferWatchersOf(new List<int> { transfer }))
        {
            RaiseService<kudu.FileTransferItem.CanceledCallback>((void*)watcher, callback => callback());
        }
    }

    /// <summary>
    /// The watchers of the transfers with the address that are still under way; those
    /// transfers take the state given, and moved lists the watchers of those whose state it
    /// changed.
    /// </summary>
    private static List<IntPtr> TransferWatchersWith(string address, int state, out List<IntPtr> moved)
    {
        List<int> transfers = new List<int>();
        List<int> changed = new List<int>();
        lock (fileTransfers)
        {
            foreach (KeyValuePair<int, EngineFileTransfer> transfer in fileTransfers)
            {
                if (string.Equals(transfer.Value.Address, address, StringComparison.OrdinalIgnoreCase) && transfer.Value.State < (int)kudu.FileTransferRequest.StateEnum.Finished)
                {
                    if (transfer.Value.State != state)
                    {
                        changed.Add(transfer.Key);
                    }
                    transfer.Value.State = state;
                    transfers.Add(transfer.Key);
                }
            }
        }
        moved = TransferWatchersOf(changed);
        return TransferWatchersOf(transfers);
    }

    private static List<IntPtr> TransferWatchersOf(List<int> transfers)
    {
        List<IntPtr> watchers = new List<IntPtr>();
        lock (transferWatchers)
        {
            foreach (KeyValuePair<IntPtr, int> watcher in transferWatchers)
            {
                if (transfers.Contains(watcher.Value))
                {
                    watchers.Add(watcher.Key);
                }
            }
        }
        return watchers;
    }
}
