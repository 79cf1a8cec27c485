/*
 * Forwards native call and conversation notifications to managed delegates. Each Raise method
 * takes a pointer to a native handler, reads the GcRoot stored 8 bytes past its start, resolves it
 * through GetGcRootHandle, and casts the handle's Target to that event's delegate type. It invokes
 * the delegate only when one is present, passing the native arguments through unchanged.
 * AllocGCHandleInto prepares a slot by storing a fresh, empty GCHandle in it, so a delegate can be
 * attached to it later.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Receives the new contact flag as a one-byte bool from native code and hands it on unchanged.
    /// </summary>
    internal static unsafe void RaiseIsContactUpdated(kudu.IsContactUpdateHandler* handler, [MarshalAs(UnmanagedType.U1)] bool isContact)
    {
        // Every handler type shares this layout, with the GcRoot 8 bytes in. The cast throws
        // InvalidCastException if the handle holds an object of another type. A null Target casts
        // to null.
        var callback = (kudu.CallInfo.OnIsContactUpdateDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        // An empty handle, for example one left with the null target from AllocGCHandleInto, makes
        // this notification a silent no-op.
        if (callback != null)
        {
            callback(isContact);
        }
    }

    internal static unsafe void RaiseDisplayUpdated(kudu.DisplayUpdatedHandler* handler)
    {
        var callback = (kudu.CallInfo.OnDisplayUpdatedDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback();
        }
    }

    internal static unsafe void RaiseCallOptionsChanged(kudu.CallOptionsChangedHandler* handler)
    {
        var callback = (kudu.CallOptions.OnCallOptionsChangedDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback();
        }
    }

    internal static unsafe void RaiseIsConferenceChanged(kudu.IsConferenceChangeHandler* handler, [MarshalAs(UnmanagedType.U1)] bool isConference)
    {
        var callback = (kudu.Conversation.OnIsConferenceChangeDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback(isConference);
        }
    }

    internal static unsafe void RaiseAllowTransferUpdate(kudu.AllowTransferUpdateHandler* handler)
    {
        var callback = (kudu.Conversation.AllowTransferUpdateDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// Both statuses are passed straight through, so the delegate sees the transition, such as the
    /// old value versus the new one, without any mapping here.
    /// </summary>
    internal static unsafe void RaiseConnectionStatusChanged(kudu.ConnectionStatusChangeHandler* handler, NativeInterop.Conversation.ConnectionStatus oldStatus, NativeInterop.Conversation.ConnectionStatus newStatus)
    {
        var callback = (kudu.Conversation.ConnectionStatusChangeDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback(oldStatus, newStatus);
        }
    }

    internal static unsafe void RaiseRemotePartyIsConferenceFocus(kudu.RemotePartyIsConferenceFocusHandler* handler)
    {
        var callback = (kudu.ConversationBase.RemotePartyIsConferenceFocusDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// The media type arrives as the native enum value and is not translated.
    /// </summary>
    internal static unsafe void RaiseMediaTypeChanged(kudu.MediaTypeChangeHandler* handler, NativeInterop.ConversationBase.MediaType mediaType)
    {
        var callback = (kudu.ConversationBase.MediaTypeChangeDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback(mediaType);
        }
    }

    internal static unsafe void RaiseStartRecordingFailed(kudu.StartRecordingFailedHandler* handler)
    {
        var callback = (kudu.ConversationBase.StartRecordingFailedDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback();
        }
    }

    internal static unsafe void RaiseRecordingStarted(kudu.RecordingStartedHandler* handler)
    {
        var callback = (kudu.ConversationBase.RecordingStartedDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// This and the other parameterless Raise methods only signal that something changed. The
    /// delegate has to query the current state itself.
    /// </summary>
    internal static unsafe void RaiseCanUnlockCallUpdate(kudu.CanUnlockCallUpdateHandler* handler)
    {
        var callback = (kudu.ConversationBase.OnCanUnlockCallUpdateDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback();
        }
    }

    internal static unsafe void RaiseCanLockCallUpdate(kudu.CanLockCallUpdateHandler* handler)
    {
        var callback = (kudu.ConversationBase.OnCanLockCallUpdateDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback();
        }
    }

    internal static unsafe void RaiseCanStopMyVideoUpdate(kudu.CanStopMyVideoUpdateHandler* handler)
    {
        var callback = (kudu.ConversationBase.OnCanStopMyVideoUpdateDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback();
        }
    }

    internal static unsafe void RaiseCanStartMyVideoUpdate(kudu.CanStartMyVideoUpdateHandler* handler)
    {
        var callback = (kudu.ConversationBase.OnCanStartMyVideoUpdateDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// The three native strings are passed on as raw pointers with no conversion. They must stay
    /// valid for as long as the delegate reads them.
    /// </summary>
    internal static unsafe void RaiseRecordingStopped(kudu.RecordingStoppedHandler* handler, NativeString* first, NativeString* second, NativeString* third, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
        var callback = (kudu.ConversationBase.RecordingStoppedDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)handler + 8)).Target;
        if (callback != null)
        {
            callback(first, second, third, flag);
        }
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ManagedHandleSlot* AllocGCHandleInto(ManagedHandleSlot* slot)
    {
        // Allocating with a null target gives a Normal handle that roots nothing yet. Its Target
        // can be set later without reallocating. The handle is not freed here, so whoever holds
        // the slot owns it.
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(IntPtr*)slot = handle;
        // Returning the same pointer lets a caller build the slot and use it in a single
        // expression.
        return slot;
    }
}
