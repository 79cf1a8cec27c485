// Stands in for the native half of the bridge: the shared-pointer copy constructor through which
// the bridge's classes hand their native object out (GetNativeRef) into storage the caller owns,
// and the engine calls behind the bridge's commands, toasts, refer results, voice mail, workgroup
// subscriptions, new messaging conversations and callable addresses. The engine's state is kept
// in memory.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// The two words of a shared pointer: the object, then the count block that owns it.
    /// </summary>
    private unsafe struct SharedPtrWords
    {
        internal void* _Ptr;
        internal std._Ref_count_base* _Rep;
    }

    /// <summary>
    /// Copy constructor of a shared pointer: storage gets the object and the count block of
    /// source, and the block counts one more strong reference, which the copy's owner drops.
    /// </summary>
    internal static unsafe T* CopySharedPtr<T>(T* storage, T* source) where T : unmanaged
    {
        SharedPtrWords* from = (SharedPtrWords*)source;
        SharedPtrWords* to = (SharedPtrWords*)storage;
        to->_Ptr = from->_Ptr;
        to->_Rep = from->_Rep;
        if (to->_Rep != null)
        {
            Interlocked.Increment(ref to->_Rep->_Uses);
        }
        return storage;
    }

    /// <summary>
    /// How often each contact-layer command ran, by command.
    /// </summary>
    private static readonly Dictionary<IntPtr, int> commandRuns = new Dictionary<IntPtr, int>();

    /// <summary>
    /// A command the engine holds can run; the stand-in engine disables none.
    /// </summary>
    internal static unsafe bool CanExecuteCommand(draretix.Command* command)
    {
        return command != null;
    }

    internal static unsafe void ExecuteCommand(draretix.Command* command)
    {
        lock (commandRuns)
        {
            int runs;
            commandRuns.TryGetValue((IntPtr)command, out runs);
            commandRuns[(IntPtr)command] = runs + 1;
        }
    }

    /// <summary>
    /// The presence toasts the engine shows, and whether each tells of a contact coming online.
    /// </summary>
    private static readonly Dictionary<IntPtr, bool> presenceToastsOnline = new Dictionary<IntPtr, bool>();

    internal static unsafe bool IsOnlinePresenceToast(NativeInterop.PresenceToast* toast)
    {
        lock (presenceToastsOnline)
        {
            bool online;
            return presenceToastsOnline.TryGetValue((IntPtr)toast, out online) && online;
        }
    }

    /// <summary>
    /// Removes every toast the notification layer shows.
    /// </summary>
    internal static unsafe void ClearToasts(winrtnotifications.ToastManager* manager)
    {
        lock (presenceToastsOnline)
        {
            presenceToastsOnline.Clear();
        }
    }

    /// <summary>
    /// The SIP response code of a refer that succeeded: the first field of the result.
    /// </summary>
    internal static unsafe int a(e2y* info)
    {
        return *(int*)info;
    }

    /// <summary>
    /// The SIP response code of a refer that failed: the first field of the result.
    /// </summary>
    internal static unsafe int a(beb* info)
    {
        return *(int*)info;
    }

    /// <summary>
    /// The number of new voice mails the engine holds for each account, by account.
    /// </summary>
    private static readonly Dictionary<IntPtr, int> newVoiceMails = new Dictionary<IntPtr, int>();

    internal static unsafe bool HasNewVoiceMails(void* account)
    {
        lock (newVoiceMails)
        {
            int count;
            return newVoiceMails.TryGetValue((IntPtr)account, out count) && count > 0;
        }
    }

    /// <summary>
    /// The subscription state of the workgroup member the endpoint stands for.
    /// </summary>
    internal static unsafe int GetSubscriptionStatus(void* endpoint)
    {
        lock (workgroupMembers)
        {
            return MemberOf(endpoint).SubscriptionStatus;
        }
    }

    /// <summary>
    /// A conversation the engine's messaging layer started: SMS or IM, its recipients and the
    /// text it opened with.
    /// </summary>
    private sealed class MessagingConversation
    {
        internal bool Sms;
        internal kudu.viewModel.MessagingAddress[] Recipients;
        internal string FirstMessage;
    }

    private static readonly Dictionary<long, MessagingConversation> messagingConversations = new Dictionary<long, MessagingConversation>();
    private static long lastMessagingConversation;

    /// <summary>
    /// Starts a conversation and returns its id.
    /// </summary>
    internal static long CreateMessagingConversation(bool sms, ICollection<kudu.viewModel.MessagingAddress> recipients, string message)
    {
        MessagingConversation conversation = new MessagingConversation();
        conversation.Sms = sms;
        conversation.Recipients = new kudu.viewModel.MessagingAddress[recipients.Count];
        recipients.CopyTo(conversation.Recipients, 0);
        conversation.FirstMessage = message;
        long id = Interlocked.Increment(ref lastMessagingConversation);
        lock (messagingConversations)
        {
            messagingConversations.Add(id, conversation);
        }
        return id;
    }

    /// <summary>
    /// A callable address the engine made: what the bridge gave for it.
    /// </summary>
    private sealed class CallableTarget
    {
        internal string DisplayName;
        internal string Address;
        internal int AddressType;
        internal bool P3;
        internal int ContactId;
    }

    /// <summary>
    /// The engine's callable addresses, by the number that stands for each; the number is the
    /// address's native object as the shared pointer holds it.
    /// </summary>
    private static readonly Dictionary<IntPtr, CallableTarget> callableTargets = new Dictionary<IntPtr, CallableTarget>();
    private static long lastCallableTarget;

    /// <summary>
    /// Makes a callable address and returns a shared pointer to it, in memory from
    /// Marshal.AllocHGlobal that the pointer's deleting destructor frees.
    /// </summary>
    internal static unsafe std.NativeCallableBase* CreateCallableAddress(string displayName, string address, int addressType, bool p3, int contactId)
    {
        CallableTarget target = new CallableTarget();
        target.DisplayName = displayName;
        target.Address = address;
        target.AddressType = addressType;
        target.P3 = p3;
        target.ContactId = contactId;
        IntPtr id = new IntPtr(Interlocked.Increment(ref lastCallableTarget));
        lock (callableTargets)
        {
            callableTargets.Add(id, target);
        }
        SharedPtrWords* sharedPtr = (SharedPtrWords*)Marshal.AllocHGlobal(sizeof(SharedPtrWords));
        sharedPtr->_Ptr = (void*)id;
        sharedPtr->_Rep = null;
        return (std.NativeCallableBase*)sharedPtr;
    }
}
