// Stands in for the native half of the bridge: the engine functions behind the accounts, calls,
// contacts, diagnostics, directory, file transfer, USB devices and IM sessions that the WPF
// program's bridge members call. The engine keeps plain in-memory state and does no networking.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// An account the engine holds: its protocol and whether it is enabled.
    /// </summary>
    private sealed class EngineAccount
    {
        internal int Protocol;
        internal bool Enabled;
    }

    /// <summary>
    /// The engine's accounts, by native account.
    /// </summary>
    private static readonly Dictionary<IntPtr, EngineAccount> engineAccounts = new Dictionary<IntPtr, EngineAccount>();

    /// <summary>
    /// Makes a disabled account of the given protocol; the account's holder frees the block.
    /// </summary>
    internal static unsafe blq* CreateAccount(int protocol)
    {
        blq* account = (blq*)Marshal.AllocHGlobal(sizeof(blq));
        EngineAccount state = new EngineAccount();
        state.Protocol = protocol;
        lock (engineAccounts)
        {
            engineAccounts[(IntPtr)account] = state;
        }
        return account;
    }

    internal static unsafe void RemoveAccount(void* account)
    {
        lock (engineAccounts)
        {
            engineAccounts.Remove((IntPtr)account);
        }
        ReportPhoneStatus();
    }

    /// <summary>
    /// Enables or disables an account and answers with its status: 1 (enabled) or 3 (disabled),
    /// or 4 (failed) with cause 1 (invalid settings) for an account the engine does not hold.
    /// </summary>
    internal static unsafe int EnableAccount(void* account, bool enable, out int failureType, out uint failureCode)
    {
        failureType = 0;
        failureCode = 0u;
        lock (engineAccounts)
        {
            EngineAccount state;
            if (!engineAccounts.TryGetValue((IntPtr)account, out state))
            {
                failureType = (int)kudu.Account.FailureCause.Type.InvalidSettings;
                return (int)kudu.Account.StatusEnum.Failed;
            }
            state.Enabled = enable;
        }
        ReportPhoneStatus();
        return enable ? (int)kudu.Account.StatusEnum.Enabled : (int)kudu.Account.StatusEnum.Disabled;
    }

    /// <summary>
    /// The phone's status follows its accounts while no call is live: every enabled account is
    /// ready at once (no server is asked), so an enabled SIP account makes the phone ready; with
    /// none, it is all disabled while every account it holds is disabled, and has no SIP account
    /// enabled otherwise (none set up, or only others enabled).
    /// </summary>
    private static unsafe void ReportPhoneStatus()
    {
        int status = (int)kudu.PhoneStatusService.StatusEnum.AllAccountsDisabled;
        lock (engineAccounts)
        {
            foreach (EngineAccount account in engineAccounts.Values)
            {
                if (account.Enabled && status != (int)kudu.PhoneStatusService.StatusEnum.AllEnabledAccountsReady)
                {
                    status = account.Protocol == (int)kudu.Account.AccountProtocolEnum.SIP ? (int)kudu.PhoneStatusService.StatusEnum.AllEnabledAccountsReady : (int)kudu.PhoneStatusService.StatusEnum.NoSipAccountEnabled;
                }
            }
            if (engineAccounts.Count == 0)
            {
                status = (int)kudu.PhoneStatusService.StatusEnum.NoSipAccountEnabled;
            }
        }
        ReportPhoneStatus(phoneOnCall ? (int)kudu.PhoneStatusService.StatusEnum.OnCall : status);
    }

    /// <summary>
    /// True from the first call that connects until the last live call ends.
    /// </summary>
    private static bool phoneOnCall;

    /// <summary>
    /// The phone is on a call while a call is connected or held, and idle after the call once the
    /// last of them ends.
    /// </summary>
    private static unsafe void ReportCallPhoneStatus()
    {
        bool live = false;
        lock (engineCalls)
        {
            foreach (EngineCall call in engineCalls.Values)
            {
                live |= call.Status == CallConnected || call.Status == CallVideoConnected || call.Status == CallOnHold;
            }
        }
        if (live != phoneOnCall)
        {
            phoneOnCall = live;
            ReportPhoneStatus(live ? (int)kudu.PhoneStatusService.StatusEnum.OnCall : (int)kudu.PhoneStatusService.StatusEnum.IdleAfterOnCall);
        }
    }

    /// <summary>
    /// Each phone status service hears of the status.
    /// </summary>
    private static unsafe void ReportPhoneStatus(int status)
    {
        foreach (IntPtr service in ServicesListening<kudu.PhoneStatusService.StatusCallback>())
        {
            lock (phoneStatuses)
            {
                phoneStatuses[service] = status;
            }
        }
        RaiseService<kudu.PhoneStatusService.StatusCallback>(null, callback => callback((s3.a)status));
    }
}

internal partial class Module1
{
    /// <summary>
    /// The address, or the name to show, of a callable address the engine made; null for one it
    /// does not know.
    /// </summary>
    internal static unsafe string CallableAddressText(NativeInterop.CallableAddress* target, bool displayName)
    {
        lock (callableTargets)
        {
            CallableTarget found;
            if (!callableTargets.TryGetValue((IntPtr)target, out found))
            {
                return null;
            }
            return displayName ? found.DisplayName : found.Address;
        }
    }

    internal static unsafe int CallableAddressType(NativeInterop.CallableAddress* target)
    {
        lock (callableTargets)
        {
            CallableTarget found;
            return callableTargets.TryGetValue((IntPtr)target, out found) ? found.AddressType : 0;
        }
    }
}

internal partial class Module1
{
    /// <summary>
    /// An instant message the engine sent, or a conversation it archived.
    /// </summary>
    private sealed class EngineMessage
    {
        internal string Address;
        internal string Name;
        internal string Plain;
        internal string Html;
        internal bool ViaXmpp;
        internal DateTime Time;
    }

    private static readonly List<EngineMessage> sentInstantMessages = new List<EngineMessage>();
    private static readonly SortedDictionary<int, EngineMessage> archivedIMConversations = new SortedDictionary<int, EngineMessage>();
    private static int lastArchivedIMConversation;
    private static readonly Dictionary<string, bool> sentChatStates = new Dictionary<string, bool>();

    /// <summary>
    /// Queues a message for the address; with no network it stays queued. A message without an
    /// address cannot be delivered.
    /// </summary>
    internal static bool SendInstantMessage(string address, bool viaXmpp, string plain, string html)
    {
        if (string.IsNullOrEmpty(address))
        {
            return false;
        }
        EngineMessage message = new EngineMessage();
        message.Address = address;
        message.ViaXmpp = viaXmpp;
        message.Plain = plain;
        message.Html = html;
        message.Time = DateTime.Now;
        lock (sentInstantMessages)
        {
            sentInstantMessages.Add(message);
        }
        return true;
    }

    /// <summary>
    /// Keeps a conversation, as HTML, in the IM archive under the address and name given.
    /// </summary>
    internal static void ArchiveIMConversation(string address, string name, string html)
    {
        EngineMessage conversation = new EngineMessage();
        conversation.Address = address;
        conversation.Name = name;
        conversation.Html = html;
        conversation.Time = DateTime.Now;
        lock (archivedIMConversations)
        {
            lastArchivedIMConversation++;
            archivedIMConversations.Add(lastArchivedIMConversation, conversation);
        }
    }

    /// <summary>
    /// The conversations archived with the address, oldest first: each its number and HTML.
    /// </summary>
    internal static List<KeyValuePair<int, string>> ArchivedIMConversations(string address)
    {
        List<KeyValuePair<int, string>> found = new List<KeyValuePair<int, string>>();
        lock (archivedIMConversations)
        {
            foreach (KeyValuePair<int, EngineMessage> conversation in archivedIMConversations)
            {
                if (string.Equals(conversation.Value.Address, address, StringComparison.OrdinalIgnoreCase))
                {
                    found.Add(new KeyValuePair<int, string>(conversation.Key, conversation.Value.Html));
                }
            }
        }
        return found;
    }

    /// <summary>
    /// The addresses the archive holds conversations with, each once, with the name of its first
    /// conversation.
    /// </summary>
    internal static List<KeyValuePair<string, string>> ArchivedIMContacts()
    {
        List<KeyValuePair<string, string>> found = new List<KeyValuePair<string, string>>();
        lock (archivedIMConversations)
        {
            foreach (EngineMessage conversation in archivedIMConversations.Values)
            {
                if (!found.Exists(contact => string.Equals(contact.Key, conversation.Address, StringComparison.OrdinalIgnoreCase)))
                {
                    found.Add(new KeyValuePair<string, string>(conversation.Address, conversation.Name));
                }
            }
        }
        return found;
    }

    /// <summary>
    /// Deletes one archived conversation.
    /// </summary>
    internal static void RemoveArchivedIMConversation(int conversation)
    {
        lock (archivedIMConversations)
        {
            archivedIMConversations.Remove(conversation);
        }
    }

    /// <summary>
    /// Tells the address whether the user is typing.
    /// </summary>
    internal static void SendChatState(string address, bool composing)
    {
        lock (sentChatStates)
        {
            sentChatStates[address ?? string.Empty] = composing;
        }
    }
}

internal partial class Module1
{
    /// <summary>
    /// A file transfer the engine holds: where it goes, how many files, and its state as the
    /// native state numbers count it (1 negotiating, 2 accepting, 3 streaming, 5 cancelled).
    /// </summary>
    private sealed class EngineFileTransfer
    {
        internal string Address;
        internal string Instance;
        internal int Files;
        internal string Folder;
        internal int State;
        internal string Name;
        internal List<string> Paths;
    }

    private static readonly Dictionary<int, EngineFileTransfer> fileTransfers = new Dictionary<int, EngineFileTransfer>();
    private static int lastFileTransfer;

    /// <summary>
    /// The most files the engine sends in one transfer.
    /// </summary>
    internal static uint MaxFilesPerTransfer()
    {
        return 10u;
    }

    /// <summary>
    /// Offers files to an address; the offer waits for the other party, which with no network
    /// answers only through the stand-in's raisers.
    /// </summary>
    internal static int StartFileTransfer(string address, string instance, int files)
    {
        EngineFileTransfer transfer = new EngineFileTransfer();
        transfer.Address = address;
        transfer.Instance = instance;
        transfer.Files = files;
        transfer.State = (int)kudu.FileTransferRequest.StateEnum.Negotiating;
        lock (fileTransfers)
        {
            lastFileTransfer++;
            fileTransfers[lastFileTransfer] = transfer;
            return lastFileTransfer;
        }
    }

    /// <summary>
    /// Accepts an offered transfer into a folder and answers with its state: streaming, or
    /// failed (6) for a transfer the engine does not hold. Each offered file is made, empty, in
    /// the folder, where what the far end sends of it is written.
    /// </summary>
    internal static int AcceptFileTransfer(int transfer, string folder)
    {
        lock (fileTransfers)
        {
            EngineFileTransfer found;
            if (!fileTransfers.TryGetValue(transfer, out found))
            {
                return (int)kudu.FileTransferRequest.StateEnum.Failed;
            }
            found.Folder = folder;
            found.State = (int)kudu.FileTransferRequest.StateEnum.Streaming;
            foreach (string file in found.Paths)
            {
                System.IO.File.Create(FileTransferItemPath(transfer, file)).Dispose();
            }
            return found.State;
        }
    }

    /// <summary>
    /// Where a file of the transfer is: for a transfer accepted into a folder, the file of that
    /// name in the folder; else the path it was offered under.
    /// </summary>
    internal static string FileTransferItemPath(int transfer, string file)
    {
        lock (fileTransfers)
        {
            EngineFileTransfer found;
            if (fileTransfers.TryGetValue(transfer, out found) && found.Folder != null)
            {
                return System.IO.Path.Combine(found.Folder, System.IO.Path.GetFileName(file));
            }
            return file;
        }
    }

    /// <summary>
    /// Declines or cancels a transfer; it ends cancelled.
    /// </summary>
    internal static int EndFileTransfer(int transfer)
    {
        TellFileTransferCancelled(transfer);
        lock (fileTransfers)
        {
            fileTransfers.Remove(transfer);
        }
        return (int)kudu.FileTransferRequest.StateEnum.Cancelled;
    }
}

internal partial class Module1
{
    internal const int AudioStatisticLocalBandwidth = 0;
    internal const int AudioStatisticRemoteBandwidth = 1;
    internal const int AudioStatisticLatency = 2;
    internal const int AudioStatisticSpeakerLatency = 3;
    internal const int AudioStatisticMos = 4;
    internal const int AudioStatisticPacketsReceived = 5;
    internal const int AudioStatisticPacketsLost = 6;

    /// <summary>
    /// The audio statistics of the call under way, by statistic; with no media flowing none has
    /// been measured, so each reads 0.
    /// </summary>
    private static readonly Dictionary<int, double> audioStatistics = new Dictionary<int, double>();

    /// <summary>
    /// The codecs the call under way uses, sending and receiving; none without a call.
    /// </summary>
    private static readonly string[] audioCodecsInUse = new string[] { string.Empty, string.Empty };

    internal static double AudioStatistic(int statistic)
    {
        lock (audioStatistics)
        {
            double value;
            audioStatistics.TryGetValue(statistic, out value);
            return value;
        }
    }

    internal static string AudioCodecInUse(bool remote)
    {
        return audioCodecsInUse[remote ? 1 : 0];
    }
}

internal partial class Module1
{
    /// <summary>
    /// The logging the engine does: on or off, and the level of each component; the null key
    /// holds the level of the components logged together.
    /// </summary>
    private static bool loggingEnabled;
    private static readonly Dictionary<string, int> loggingLevels = new Dictionary<string, int>();

    /// <summary>
    /// The firewall type found by probing a STUN server: with no network access the probe gets
    /// no answer, so the type stays unknown (4).
    /// </summary>
    internal static int DetectFirewallType()
    {
        return (int)kudu.DiagnosticService.FirewallTypeEnum.Unknown;
    }

    internal static bool IsConnectedToNetwork()
    {
        return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
    }

    internal static string LoggingDirectory()
    {
        return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Kudu", "Logs");
    }

    internal static bool IsLoggingEnabled()
    {
        return loggingEnabled;
    }

    internal static void EnableLogging(bool enabled)
    {
        loggingEnabled = enabled;
    }

    internal static int GetLoggingLevel(string component)
    {
        lock (loggingLevels)
        {
            int level;
            loggingLevels.TryGetValue(component ?? string.Empty, out level);
            return level;
        }
    }

    internal static void SetLoggingLevel(string component, int level)
    {
        lock (loggingLevels)
        {
            loggingLevels[component ?? string.Empty] = level;
        }
    }

    /// <summary>
    /// The support server's own folder on this machine, where the log files sent arrive.
    /// </summary>
    internal static readonly string SupportServerFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "kudu-support-server");

    /// <summary>
    /// Uploads the log files of the folder to the support server, which keeps a copy of each;
    /// the result is the number sent. With no log file to send the upload fails, with result -1.
    /// </summary>
    internal static bool UploadLogFiles(string folder, out int result)
    {
        string[] logFiles = System.IO.Directory.Exists(folder) ? System.IO.Directory.GetFiles(folder) : new string[0];
        result = logFiles.Length > 0 ? logFiles.Length : -1;
        if (logFiles.Length == 0)
        {
            return false;
        }
        System.IO.Directory.CreateDirectory(SupportServerFolder);
        foreach (string logFile in logFiles)
        {
            System.IO.File.Copy(logFile, System.IO.Path.Combine(SupportServerFolder, System.IO.Path.GetFileName(logFile)), true);
        }
        return true;
    }

    /// <summary>
    /// Whether the test sound plays; the stand-in has no audio output, so it is silent.
    /// </summary>
    private static bool testSoundPlaying;

    internal static void PlayTestSound()
    {
        testSoundPlaying = true;
    }

    internal static void StopTestSound()
    {
        testSoundPlaying = false;
    }
}

internal partial class Module1
{
    /// <summary>
    /// The entries of the directory the engine searches, each its values by property number
    /// (0 display name, 1 first name, 2 last name, 3 phone, ...).
    /// </summary>
    private static readonly List<string[]> directoryEntries = new List<string[]>();

    /// <summary>
    /// Searches the directory: free text matches an entry when a name or number holds it; the
    /// fields given match when each entry value holds its text. The status is 0 (entries found)
    /// or 4 (none).
    /// </summary>
    internal static List<string[]> QueryDirectory(string text, Dictionary<int, string> fields, out int status)
    {
        List<string[]> found = new List<string[]>();
        lock (directoryEntries)
        {
            foreach (string[] entry in directoryEntries)
            {
                bool matches;
                if (!string.IsNullOrEmpty(text))
                {
                    matches = false;
                    foreach (int property in new int[] { 0, 1, 2, 3, 5, 6, 7 })
                    {
                        if (Holds(entry, property, text))
                        {
                            matches = true;
                        }
                    }
                }
                else
                {
                    matches = true;
                    foreach (KeyValuePair<int, string> field in fields)
                    {
                        if (!Holds(entry, field.Key, field.Value))
                        {
                            matches = false;
                        }
                    }
                }
                if (matches)
                {
                    found.Add(entry);
                }
            }
        }
        status = found.Count > 0 ? 0 : 4;
        return found;
    }

    private static bool Holds(string[] entry, int property, string text)
    {
        return property < entry.Length && entry[property] != null
            && entry[property].IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
    }
}

internal partial class Module1
{
    /// <summary>
    /// The button mappings saved for each USB device, by device name: button id, name and action.
    /// </summary>
    private static readonly Dictionary<string, List<Tuple<uint, string, int>>> hidMappings = new Dictionary<string, List<Tuple<uint, string, int>>>();
    private static bool hidConfiguring;

    /// <summary>
    /// The name of the USB device in use; empty while none is.
    /// </summary>
    internal static string HidDeviceName()
    {
        Tuple<string, bool> device = HidDevice();
        return device != null ? device.Item1 : string.Empty;
    }

    /// <summary>
    /// The USB device in use is the one chosen as the speakerphone; false while none is in use.
    /// </summary>
    internal static bool IsHidSpeakerPhone()
    {
        return HidDevice() != null && speakerPhoneInUse;
    }

    internal static void SetHidConfiguring(bool configuring)
    {
        hidConfiguring = configuring;
    }

    internal static void SaveHidMappings(string device, List<Tuple<uint, string, int>> mappings)
    {
        lock (hidMappings)
        {
            hidMappings[device ?? string.Empty] = new List<Tuple<uint, string, int>>(mappings);
        }
    }

    internal static bool HasHidMappings(string device)
    {
        lock (hidMappings)
        {
            return hidMappings.ContainsKey(device ?? string.Empty);
        }
    }

    internal static List<Tuple<uint, string, int>> LoadHidMappings(string device)
    {
        lock (hidMappings)
        {
            List<Tuple<uint, string, int>> mappings;
            if (hidMappings.TryGetValue(device ?? string.Empty, out mappings))
            {
                return new List<Tuple<uint, string, int>>(mappings);
            }
            return new List<Tuple<uint, string, int>>();
        }
    }
}

internal partial class Module1
{
    /// <summary>
    /// The dial pad key whose tone sounds, or the null character when none does.
    /// </summary>
    private static char dtmfTone;

    /// <summary>
    /// The keys sent as tones, in order.
    /// </summary>
    private static readonly List<char> sentDtmfTones = new List<char>();

    /// <summary>
    /// The update installers downloaded; the engine downloads none with no network.
    /// </summary>
    private static readonly List<string> downloadedUpdates = new List<string>();

    internal static void StartDtmfTone(char key)
    {
        lock (sentDtmfTones)
        {
            dtmfTone = key;
            sentDtmfTones.Add(key);
        }
        SendToneIntoLiveCall(key);
    }

    internal static void StopDtmfTone()
    {
        dtmfTone = '\0';
    }

    internal static bool HasDownloadedUpdates()
    {
        lock (downloadedUpdates)
        {
            return downloadedUpdates.Count > 0;
        }
    }

    /// <summary>
    /// Starts the downloaded installers, each once.
    /// </summary>
    internal static void InstallDownloadedUpdates()
    {
        lock (downloadedUpdates)
        {
            foreach (string installer in downloadedUpdates)
            {
                System.Diagnostics.Process.Start(installer);
            }
            downloadedUpdates.Clear();
        }
    }
}
