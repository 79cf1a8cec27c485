/*
 * Exposes provider requests to managed code as .NET events, and pairs each request kind with a
 * nested delegate type whose signature mostly uses native types such as std.NativeString pointers.
 * Each kind has a private field of that nested delegate type next to an unsafe pointer to its
 * connection object. It also has a public event whose delegate takes managed types such as string,
 * List<string> and PresenceInfo.StatusEnum. A protected raise_ method fires each event, and three
 * private on methods forward straight to their raise_ counterpart. The wrapper owns a
 * NativeHandle, which the dispose pattern releases.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu {
/// <summary>
/// Outside code can only subscribe to the events; they can be fired only from inside this class or,
/// through the protected raise_ methods, from a derived class.
/// </summary>
public class SFBProviderWrapper : IDisposable {
/// <summary>
/// Readonly, so it is assigned only during construction. It is the one resource the disposing path
/// releases.
/// </summary>
private readonly NativeHandle mNativePtr;
/// <summary>
/// Each delegate field has the nested native-signature type, not the event's managed type. While it
/// is stored here, the instance stays reachable by the garbage collector for as long as this
/// wrapper is. The pointer declared after each delegate is its paired connection object and can be
/// used only in an unsafe context.
/// </summary>
private StartProviderRequestedDelegate mStartProviderRequestedDelegate;
private unsafe StartProviderConnection* mStartProviderRequestedConn;
private StopProviderRequestedDelegate mStopProviderRequestedDelegate;
private unsafe StopProviderConnection* mStopProviderRequestedConn;
private RefreshContactPresenceRequestedDelegate mRefreshContactPresenceRequestedDelegate;
private unsafe RefreshContactPresenceConnection* mRefreshContactPresenceRequestedConn;
private DeleteContactRequestedDelegate mDeleteContactRequestedDelegate;
private unsafe DeleteContactConnection* mDeleteContactRequestedConn;
private DeleteGroupRequestedDelegate mDeleteGroupRequestedDelegate;
private unsafe DeleteGroupConnection* mDeleteGroupRequestedConn;
private AddGroupRequestedDelegate mAddGroupRequestedDelegate;
private unsafe AddGroupConnection* mAddGroupRequestedConn;
private RenameGroupRequestedDelegate mRenameGroupRequestedDelegate;
private unsafe RenameGroupConnection* mRenameGroupRequestedConn;
private SetContactPrivacyRelationshipRequestedDelegate mSetContactPrivacyRelationshipRequestedDelegate;
private unsafe SetContactPrivacyRelationshipConnection* mSetContactPrivacyRelationshipRequestedConn;
private AddSelectedContactToGroupRequestedDelegate mAddSelectedContactToGroupRequestedDelegate;
private unsafe AddSelectedContactToGroupConnection* mAddSelectedContactToGroupRequestedConn;
private RemoveSelectedContactFromGroupRequestedDelegate mRemoveSelectedContactFromGroupRequestedDelegate;
private unsafe RemoveSelectedContactFromGroupConnection* mRemoveSelectedContactFromGroupRequestedConn;
private MoveContactToGroupRequestedDelegate mMoveContactToGroupRequestedDelegate;
private unsafe MoveContactToGroupConnection* mMoveContactToGroupRequestedConn;
private PublishSelfPresenceRequestedDelegate mPublishSelfPresenceRequestedDelegate;
private unsafe PublishSelfPresenceConnection* mPublishSelfPresenceRequestedConn;
private PublishPersonalNoteRequestedDelegate mPublisPersonalNoteRequestedDelegate;
private unsafe PublishPersonalNoteConnection* mPublisPersonalNoteRequestedConn;
private PublishLocationRequestedDelegate mPublishLocationRequestedDelegate;
private unsafe PublishLocationConnection* mPublishLocationRequestedConn;
private SearchContactsRequestedDelegate mSearchContactsRequestedDelegate;
private unsafe SearchContactsConnection* mSearchContactsRequestedConn;
private StartChatSessionDelegate mStartChatSessionRequestedDelegate;
private unsafe StartChatSessionConnection* mStartChatSessionRequestedConn;
private EndChatSessionDelegate mEndChatSessionRequestedDelegate;
private unsafe EndChatSessionConnection* mEndChatSessionRequestedConn;
private SendMessageDelegate mSendMessageRequestedDelegate;
private unsafe SendMessageConnection* mSendMessageRequstedConn;
private AddParticipantToChatSessionRequestedDelegate mAddParticipantToChatSessionRequestedDelegate;
private unsafe AddParticipantToChatSessionConnection* mAddParticipantToChatSessionRequestedConn;
private RemoveParticipantFromChatSessionRequestedDelegate mRemoveParticipantFromChatSessionRequestedDelegate;
private unsafe RemoveParticipantFromChatSessionConnection* mRemoveParticipantFromChatSessionRequestedConn;
private SetIsComposingDelegate mSetIsComposingRequestedDelegate;
private unsafe SetIsComposingConnection* mSetIsComposingRequestedConn;
private SetContactAlertEnabledRequestedDelegate mSetContactAlertEnabledRequestedDelegate;
private unsafe SetContactAlertEnabledConnection* mSetContactAlertEnabledRequestedConn;
private SetContactPreferredEndpointRequestedDelegate mSetContactPreferredEndpointRequestedDelegate;
private unsafe SetContactPreferredEndpointConnection* mSetContactPreferredEndpointRequestedConn;
private SetContactIsFavoriteRequestedDelegate mSetContactIsFavoriteRequestedDelegate;
private unsafe SetContactIsFavoriteConnection* mSetContactIsFavoriteRequestedConn;
/// <summary>
/// The managed release step chains into the unmanaged one, so the disposing path runs both, while
/// the finalizer path, Dispose(false), runs only ReleaseUnmanaged.
/// </summary>
private void ReleaseManaged () { ReleaseUnmanaged(); }
/// <summary>
/// Empty, so at present the disposing path frees only mNativePtr, and the delegate fields and
/// connection pointers are left as they are.
/// </summary>
private void ReleaseUnmanaged () { }
/// <summary>
/// Invokes the event only when a handler is attached, so firing with no subscribers does nothing.
/// Handlers run synchronously on the caller's thread in subscription order. An exception from one
/// handler propagates to the caller and skips the handlers after it. Every raise_ method below
/// follows this pattern.
/// </summary>
protected void raise_StartProviderRequested (string value0, string value1, string value2) { if (StartProviderRequested != null) StartProviderRequested(value0, value1, value2); }
/// <summary>
/// The kudu. prefix selects the namespace-level delegate type, which takes the strings raise_
/// passes. Unqualified, the name would resolve to the nested StartProviderRequestedDelegate, which
/// takes std.NativeString pointers.
/// </summary>
public event kudu.StartProviderRequestedDelegate StartProviderRequested;
/// <summary>
/// The U1 attribute marshals the bool as a single byte rather than the four-byte default. This
/// matches the nested native delegates, which declare their bool parameters the same way.
/// </summary>
protected void raise_StopProviderRequested ([MarshalAs(UnmanagedType.U1)] bool value0) { if (StopProviderRequested != null) StopProviderRequested(value0); }
public event kudu.StopProviderRequestedDelegate StopProviderRequested;
protected void raise_RefreshContactPresenceRequested (string value0) { if (RefreshContactPresenceRequested != null) RefreshContactPresenceRequested(value0); }
public event kudu.RefreshContactPresenceRequestedDelegate RefreshContactPresenceRequested;
protected void raise_DeleteContactRequested (int value0, string value1) { if (DeleteContactRequested != null) DeleteContactRequested(value0, value1); }
public event kudu.DeleteContactRequestedDelegate DeleteContactRequested;
protected void raise_DeleteGroupRequested (string value0) { if (DeleteGroupRequested != null) DeleteGroupRequested(value0); }
public event kudu.DeleteGroupRequestedDelegate DeleteGroupRequested;
protected void raise_AddGroupRequested (int value0, string value1) { if (AddGroupRequested != null) AddGroupRequested(value0, value1); }
public event kudu.AddGroupRequestedDelegate AddGroupRequested;
protected void raise_RenameGroupRequested (int value0, string value1) { if (RenameGroupRequested != null) RenameGroupRequested(value0, value1); }
public event kudu.RenameGroupRequestedDelegate RenameGroupRequested;
protected void raise_SetContactPrivacyRelationshipRequested (string value0, string value1) { if (SetContactPrivacyRelationshipRequested != null) SetContactPrivacyRelationshipRequested(value0, value1); }
public event kudu.SetContactPrivacyRelationshipRequestedDelegate SetContactPrivacyRelationshipRequested;
/// <summary>
/// Argument order differs between events: here the string comes first and two ints follow, while
/// DeleteContact, AddGroup and RenameGroup put their int first.
/// </summary>
protected void raise_MoveContactToGroupRequested (string value0, int value1, int value2) { if (MoveContactToGroupRequested != null) MoveContactToGroupRequested(value0, value1, value2); }
public event kudu.MoveContactToGroupRequestedDelegate MoveContactToGroupRequested;
protected void raise_AddSelectedContactToGroupRequested (string value0, string value1) { if (AddSelectedContactToGroupRequested != null) AddSelectedContactToGroupRequested(value0, value1); }
/// <summary>
/// Left unqualified because no nested delegate has this name. The nested type,
/// AddSelectedContactToGroupRequestedDelegate, is used only for the matching private field.
/// </summary>
public event AddSelectedContactToGroupDelegate AddSelectedContactToGroupRequested;
protected void raise_RemoveSelectedContactFromGroupRequested (string value0, string value1) { if (RemoveSelectedContactFromGroupRequested != null) RemoveSelectedContactFromGroupRequested(value0, value1); }
public event RemoveSelectedContactFromGroupDelegate RemoveSelectedContactFromGroupRequested;
/// <summary>
/// The managed event carries PresenceInfo.StatusEnum, while the nested native delegate takes
/// NativeInterop.PresenceInfo.Status at the same position; the two are distinct types.
/// </summary>
protected void raise_PublishSelfPresenceRequested (PresenceInfo.StatusEnum value0, string value1) { if (PublishSelfPresenceRequested != null) PublishSelfPresenceRequested(value0, value1); }
public event kudu.PublishSelfPresenceRequestedDelegate PublishSelfPresenceRequested;
protected void raise_PublishPersonalNoteRequested (string value0) { if (PublishPersonalNoteRequested != null) PublishPersonalNoteRequested(value0); }
public event PublishPersonalNoteDelegate PublishPersonalNoteRequested;
protected void raise_PublishLocationRequested (string value0) { if (PublishLocationRequested != null) PublishLocationRequested(value0); }
public event PublishLocationDelegate PublishLocationRequested;
protected void raise_SearchContactsRequested (string value0) { if (SearchContactsRequested != null) SearchContactsRequested(value0); }
public event SearchContactsDelegate SearchContactsRequested;
/// <summary>
/// The second argument is a List&lt;string&gt; here, whereas the nested StartChatSessionDelegate
/// receives that position as a std.NativeBuffer pointer.
/// </summary>
protected void raise_StartChatSessionRequested (long value0, List<string> value1) { if (StartChatSessionRequested != null) StartChatSessionRequested(value0, value1); }
public event kudu.StartChatSessionDelegate StartChatSessionRequested;
protected void raise_EndChatSessionRequested (uint value0) { if (EndChatSessionRequested != null) EndChatSessionRequested(value0); }
public event kudu.EndChatSessionDelegate EndChatSessionRequested;
protected void raise_SendMessageRequested (uint value0, string value1, string value2) { if (SendMessageRequested != null) SendMessageRequested(value0, value1, value2); }
public event kudu.SendMessageDelegate SendMessageRequested;
protected void raise_SetIsComposingRequested (uint value0, [MarshalAs(UnmanagedType.U1)] bool value1) { if (SetIsComposingRequested != null) SetIsComposingRequested(value0, value1); }
public event kudu.SetIsComposingDelegate SetIsComposingRequested;
protected void raise_AddParticipantToChatSessionRequested (uint value0, string value1) { if (AddParticipantToChatSessionRequested != null) AddParticipantToChatSessionRequested(value0, value1); }
public event kudu.AddParticipantToChatSessionRequestedDelegate AddParticipantToChatSessionRequested;
protected void raise_RemoveParticipantFromChatSessionRequested (uint value0, string value1) { if (RemoveParticipantFromChatSessionRequested != null) RemoveParticipantFromChatSessionRequested(value0, value1); }
public event kudu.RemoveParticipantFromChatSessionRequestedDelegate RemoveParticipantFromChatSessionRequested;
protected void raise_SetContactAlertEnabledRequested (string value0, [MarshalAs(UnmanagedType.U1)] bool value1) { if (SetContactAlertEnabledRequested != null) SetContactAlertEnabledRequested(value0, value1); }
public event SetContactAlertEnabledDelegate SetContactAlertEnabledRequested;
protected void raise_SetContactPreferredEndpointRequested (string value0, string value1) { if (SetContactPreferredEndpointRequested != null) SetContactPreferredEndpointRequested(value0, value1); }
public event SetContactPreferredEndpointDelegate SetContactPreferredEndpointRequested;
protected void raise_SetContactIsFavoriteRequested (string value0, [MarshalAs(UnmanagedType.U1)] bool value1) { if (SetContactIsFavoriteRequested != null) SetContactIsFavoriteRequested(value0, value1); }
public event SetContactIsFavoriteDelegate SetContactIsFavoriteRequested;
/// <summary>
/// Only these three request kinds have an on forwarder. Their parameters are plain bool and uint
/// values that the raise_ methods accept as they are, with no NativeString or NativeBuffer to
/// convert.
/// </summary>
private void onStopProviderRequested ([MarshalAs(UnmanagedType.U1)] bool value0) { raise_StopProviderRequested(value0); }
private void onEndChatSessionRequested (uint value0) { raise_EndChatSessionRequested(value0); }
private void onSetIsComposingRequested (uint value0, [MarshalAs(UnmanagedType.U1)] bool value1) { raise_SetIsComposingRequested(value0, value1); }
/// <summary>
/// On the disposing path, the finally block ensures mNativePtr is disposed even if ReleaseManaged
/// throws, and that exception still propagates afterwards. On the finalizer path only
/// ReleaseUnmanaged runs and mNativePtr is not touched, since the finalization order of managed
/// objects is not guaranteed. No flag records a completed dispose, so a second call runs both steps
/// again.
/// </summary>
[HandleProcessCorruptedStateExceptions]
protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing) { if (disposing) { try { ReleaseManaged(); } finally { ((IDisposable)mNativePtr).Dispose(); } } else { ReleaseUnmanaged(); } }
/// <summary>
/// After the disposing path completes, GC.SuppressFinalize keeps the runtime from later running the
/// finalizer path for this object. If Dispose(true) throws, SuppressFinalize is skipped.
/// </summary>
public void Dispose () { Dispose(true); GC.SuppressFinalize(this); }
/// <summary>
/// The nested native-signature delegates that follow are the types of the private fields above, not
/// of the public events. Reading the std.NativeString they point to requires an unsafe context.
/// </summary>
internal unsafe delegate void AddGroupRequestedDelegate (int value0, std.NativeString* value1);
internal unsafe delegate void AddParticipantToChatSessionRequestedDelegate (uint value0, std.NativeString* value1);
internal unsafe delegate void AddSelectedContactToGroupRequestedDelegate (std.NativeString* value0, std.NativeString* value1);
/// <summary>
/// Explicit values fix each member's integer, so reordering members does not change what a given
/// int means; 0 and 1 are the only defined values.
/// </summary>
public enum ConversationEndedReason : int { REMOVED_FROM_CONVERSATION = 0, PARTICIPANTS_LEFT_CONVERSATION = 1 }
internal unsafe delegate void DeleteContactRequestedDelegate (int value0, std.NativeString* value1);
internal unsafe delegate void DeleteGroupRequestedDelegate (std.NativeString* value0);
/// <summary>
/// Declared without unsafe, like SetIsComposingDelegate and StopProviderRequestedDelegate, because
/// its parameters are only uint and bool. These are the same three kinds that have an on forwarder.
/// </summary>
internal delegate void EndChatSessionDelegate (uint value0);
internal unsafe delegate void MoveContactToGroupRequestedDelegate (std.NativeString* value0, int value1, int value2);
/// <summary>
/// NONE through STOPPED take 0 to 4 and the FAILED_ members take 5 to 9. So a test such as state
/// &gt;= FAILED_SFB_CLIENT_START_UP_TIMEOUT matches every failure, for example 7 for
/// FAILED_SFB_CLIENT_NOT_FOUND, but only while new failure members are added after 5.
/// </summary>
public enum ProviderState : int { NONE = 0, STARTING = 1, STARTED = 2, STOPPING = 3, STOPPED = 4, FAILED_SFB_CLIENT_START_UP_TIMEOUT = 5, FAILED_SFB_CLIENT_AUTHENTICATION_ERR = 6, FAILED_SFB_CLIENT_NOT_FOUND = 7, FAILED_SFB_CLIENT_NOT_IN_UI_SUPPRESSION = 8, FAILED_UNKNOWN_ERR = 9 }
internal unsafe delegate void PublishLocationRequestedDelegate (std.NativeString* value0);
internal unsafe delegate void PublishPersonalNoteRequestedDelegate (std.NativeString* value0);
internal unsafe delegate void PublishSelfPresenceRequestedDelegate (NativeInterop.PresenceInfo.Status value0, std.NativeString* value1);
internal unsafe delegate void RefreshContactPresenceRequestedDelegate (std.NativeString* value0);
internal unsafe delegate void RemoveParticipantFromChatSessionRequestedDelegate (uint value0, std.NativeString* value1);
internal unsafe delegate void RemoveSelectedContactFromGroupRequestedDelegate (std.NativeString* value0, std.NativeString* value1);
internal unsafe delegate void RenameGroupRequestedDelegate (int value0, std.NativeString* value1);
internal unsafe delegate void SearchContactsRequestedDelegate (std.NativeString* value0);
internal unsafe delegate void SendMessageDelegate (uint value0, std.NativeString* value1, std.NativeString* value2);
/// <summary>
/// With U1 marshalling the bool crosses as one byte: 0 arrives as false and any nonzero byte as
/// true.
/// </summary>
internal unsafe delegate void SetContactAlertEnabledRequestedDelegate (std.NativeString* value0, [MarshalAs(UnmanagedType.U1)] bool value1);
internal unsafe delegate void SetContactIsFavoriteRequestedDelegate (std.NativeString* value0, [MarshalAs(UnmanagedType.U1)] bool value1);
internal unsafe delegate void SetContactPreferredEndpointRequestedDelegate (std.NativeString* value0, std.NativeString* value1);
internal unsafe delegate void SetContactPrivacyRelationshipRequestedDelegate (std.NativeString* value0, std.NativeString* value1);
internal delegate void SetIsComposingDelegate (uint value0, [MarshalAs(UnmanagedType.U1)] bool value1);
/// <summary>
/// The list argument arrives as a std.NativeBuffer pointer, whereas the StartChatSessionRequested
/// event carries a List&lt;string&gt; at that position.
/// </summary>
internal unsafe delegate void StartChatSessionDelegate (long value0, std.NativeBuffer* value1);
internal unsafe delegate void StartProviderRequestedDelegate (std.NativeString* value0, std.NativeString* value1, std.NativeString* value2);
/// <summary>
/// It shares its name with kudu.StopProviderRequestedDelegate used by the StopProviderRequested
/// event. Inside this class the unqualified name means this nested type, so the event declarations
/// need the kudu. prefix to reach the other.
/// </summary>
internal delegate void StopProviderRequestedDelegate ([MarshalAs(UnmanagedType.U1)] bool value0);
}
}
