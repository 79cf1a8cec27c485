/*
 * Relays native IM session events to managed subscribers through nine public events. Each event
 * has synchronized add and remove accessors that fold handlers into a private delegate field. A
 * matching raise_ method invokes that field. Native callbacks pair with thunk pointers, which
 * CleanupNative hands to a finalize helper and clears. Dispose(true) releases the thunks, then
 * disposes the archive holder, then the session holder, and disposes the helper last. The class
 * also exposes the chat state and a read-only view of the participant list.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
  public partial class IMSession : IDisposable {
    // Methods
    #region Methods

    // Events
    #region Events

    public event MessageReceivedDelegate MessageReceived {
      // Synchronized locks on the instance for the duration of add or remove, so concurrent
      // subscriptions cannot overwrite each other's combine.
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.messageReceived = (MessageReceivedDelegate)Delegate.Combine(this.messageReceived, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Removing a handler that was never added leaves the list unchanged; removing the last one
        // sets the field to null.
        this.messageReceived = (MessageReceivedDelegate)Delegate.Remove(this.messageReceived, value);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_MessageReceived(IMSession value0, string value1, string value2, long value3, [MarshalAs(UnmanagedType.U1)] bool value4, ChatParticipant value5) {
      // The field is copied into a local first, so a concurrent remove that nulls the field
      // between the check and the call cannot cause a null invocation.
      var handler = (MessageReceivedDelegate)null;
      handler = this.messageReceived;
      if (handler != null) {
        // Handlers run synchronously on the raising thread; an exception from one handler stops
        // the later handlers in the list.
        handler(value0, value1, value2, value3, value4, value5);
      }
    }

    public event RemoteNotSupportHtmlDelegate RemoteNotSupportHtml {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.remoteNotSupportHtml = (RemoteNotSupportHtmlDelegate)Delegate.Combine(this.remoteNotSupportHtml, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.remoteNotSupportHtml = (RemoteNotSupportHtmlDelegate)Delegate.Remove(this.remoteNotSupportHtml, value);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_RemoteNotSupportHtml() {
      var handler = (RemoteNotSupportHtmlDelegate)null;
      // Same local-copy pattern as raise_MessageReceived.
      handler = this.remoteNotSupportHtml;
      if (handler != null) {
        handler();
      }
    }

    public event SendMessageFailureDelegate SendMessageFailure {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.sendMessageFailure = (SendMessageFailureDelegate)Delegate.Combine(this.sendMessageFailure, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.sendMessageFailure = (SendMessageFailureDelegate)Delegate.Remove(this.sendMessageFailure, value);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_SendMessageFailure(FailureReasonEnum value0) {
      var handler = (SendMessageFailureDelegate)null;
      // Same local-copy pattern as raise_MessageReceived.
      handler = this.sendMessageFailure;
      if (handler != null) {
        handler(value0);
      }
    }

    public event ChatParticipantAddedDelegate ChatParticipantAdded {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.chatParticipantAdded = (ChatParticipantAddedDelegate)Delegate.Combine(this.chatParticipantAdded, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.chatParticipantAdded = (ChatParticipantAddedDelegate)Delegate.Remove(this.chatParticipantAdded, value);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_ChatParticipantAdded(ChatParticipant value0) {
      var handler = (ChatParticipantAddedDelegate)null;
      handler = this.chatParticipantAdded;
      if (handler != null) {
        handler(value0);
      }
    }

    public event ChatParticipantRemovedDelegate ChatParticipantRemoved {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.chatParticipantRemoved = (ChatParticipantRemovedDelegate)Delegate.Combine(this.chatParticipantRemoved, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.chatParticipantRemoved = (ChatParticipantRemovedDelegate)Delegate.Remove(this.chatParticipantRemoved, value);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_ChatParticipantRemoved(ChatParticipant value0) {
      var handler = (ChatParticipantRemovedDelegate)null;
      handler = this.chatParticipantRemoved;
      if (handler != null) {
        handler(value0);
      }
    }

    public event ChatParticipantPresenceUpdateDelegate ChatParticipantPresenceUpdate {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.chatParticipantPresenceUpdate = (ChatParticipantPresenceUpdateDelegate)Delegate.Combine(this.chatParticipantPresenceUpdate, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.chatParticipantPresenceUpdate = (ChatParticipantPresenceUpdateDelegate)Delegate.Remove(this.chatParticipantPresenceUpdate, value);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_ChatParticipantPresenceUpdate(ChatParticipant value0) {
      var handler = (ChatParticipantPresenceUpdateDelegate)null;
      handler = this.chatParticipantPresenceUpdate;
      if (handler != null) {
        handler(value0);
      }
    }

    public event ChatStatusUpdateDelegate ChatStatusUpdate {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.chatStatusUpdate = (ChatStatusUpdateDelegate)Delegate.Combine(this.chatStatusUpdate, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.chatStatusUpdate = (ChatStatusUpdateDelegate)Delegate.Remove(this.chatStatusUpdate, value);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_ChatStatusUpdate(GroupChatStatusEnum value0, string value1, string value2) {
      var handler = (ChatStatusUpdateDelegate)null;
      handler = this.chatStatusUpdate;
      if (handler != null) {
        // Both strings are passed through unchanged; the status value decides how a handler should
        // read them.
        handler(value0, value1, value2);
      }
    }

    public event ChatRoomPasswordReqDelegate ChatRoomPasswordReq {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.chatRoomPasswordReq = (ChatRoomPasswordReqDelegate)Delegate.Combine(this.chatRoomPasswordReq, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.chatRoomPasswordReq = (ChatRoomPasswordReqDelegate)Delegate.Remove(this.chatRoomPasswordReq, value);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_ChatRoomPasswordReq(string value0) {
      var handler = (ChatRoomPasswordReqDelegate)null;
      handler = this.chatRoomPasswordReq;
      if (handler != null) {
        handler(value0);
      }
    }

    public event SessionEndedDelegate SessionEnded {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.sessionEnded = (SessionEndedDelegate)Delegate.Combine(this.sessionEnded, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.sessionEnded = (SessionEndedDelegate)Delegate.Remove(this.sessionEnded, value);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_SessionEnded() {
      var handler = (SessionEndedDelegate)null;
      handler = this.sessionEnded;
      if (handler != null) {
        handler();
      }
    }
    #endregion

    // Methods
    #region Instance Methods

    private void OnRemoteNotSupportHtml() {
      // Forwards straight to the public event with no state change.
      this.raise_RemoteNotSupportHtml();
    }

    /// <summary>
    /// The native reason is mapped before raising, so subscribers only ever see the managed enum.
    /// </summary>
    private void OnSendMessageFailure(boq.a reason) {
      this.raise_SendMessageFailure(this.ToFailureReason(reason));
    }

    private IMSession.FailureReasonEnum ToFailureReason(boq.a reason) {
      // Every native reason maps to CannotBeDelivered, the only member of FailureReasonEnum; the
      // argument is not inspected.
      return IMSession.FailureReasonEnum.CannotBeDelivered;
    }

    /// <summary>
    /// The thunks go first via CleanupManaged, and the helper is disposed last, because thunk
    /// release goes through the helper. The nested finally blocks make each holder dispose even if
    /// an earlier step throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        try {
          this.CleanupManaged();
        }
        finally {
          try {
            ((IDisposable)this.archiveImpl).Dispose();
          }
          finally {
            try {
              ((IDisposable)this.sessionImpl).Dispose();
            }
            finally {
              ((IDisposable)this.finalizeHelper).Dispose();
            }
          }
        }
      }
      else {
        // The finalizer path releases only thunk pointers and leaves the holder objects alone.
        this.CleanupNative();
      }
    }

    private void CleanupManaged() {
      // Both dispose paths share this thunk release.
      this.CleanupNative();
    }

    /// <summary>
    /// Releases each thunk only when set and clears it, so a second call releases nothing; the
    /// history thunk may be absent for some sessions.
    /// </summary>
    private unsafe void CleanupNative() {
      if (this.messageReceivedThunk != null) {
        this.finalizeHelper.PostFinalize350(this.messageReceivedThunk);
        this.messageReceivedThunk = null;
      }
      if (this.remoteNotSupportHtmlThunk != null) {
        this.finalizeHelper.PostFinalize351(this.remoteNotSupportHtmlThunk);
        this.remoteNotSupportHtmlThunk = null;
      }
      if (this.sendMessageFailureThunk != null) {
        this.finalizeHelper.PostFinalize352(this.sendMessageFailureThunk);
        this.sendMessageFailureThunk = null;
      }
      if (this.participantAddedThunk != null) {
        this.finalizeHelper.PostFinalize353(this.participantAddedThunk);
        this.participantAddedThunk = null;
      }
      if (this.participantRemovedThunk != null) {
        this.finalizeHelper.PostFinalize354(this.participantRemovedThunk);
        this.participantRemovedThunk = null;
      }
      if (this.participantPresenceThunk != null) {
        this.finalizeHelper.PostFinalize355(this.participantPresenceThunk);
        this.participantPresenceThunk = null;
      }
      if (this.chatStatusThunk != null) {
        this.finalizeHelper.PostFinalize356(this.chatStatusThunk);
        this.chatStatusThunk = null;
      }
      if (this.passwordReqThunk != null) {
        this.finalizeHelper.PostFinalize357(this.passwordReqThunk);
        this.passwordReqThunk = null;
      }
      if (this.historyThunk != null) {
        this.finalizeHelper.PostFinalize358(this.historyThunk);
        this.historyThunk = null;
      }
    }
    #endregion
    #endregion

    #region IDisposable Members

    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion


    // Properties

    public IMChatState ChatState {
      get {
        return this.chatState;
      }
    }

    /// <summary>
    /// A new wrapper is built on every read. Each wrapper reflects later changes to the underlying
    /// collection, but two reads never return the same object, so event handlers attached to one
    /// wrapper are tied to that instance.
    /// </summary>
    public ReadOnlyObservableCollection<ChatParticipant> ChatParticipants {
      get {
        return new System.Collections.ObjectModel.ReadOnlyObservableCollection<ChatParticipant>(this.chatParticipants);
      }
    }

    // Nested Types
    #region Nested Types

    // Nested Types
    #region Delegates
    public delegate void ChatParticipantAddedDelegate(ChatParticipant p0);
    public delegate void ChatParticipantPresenceUpdateDelegate(ChatParticipant p0);
    public delegate void ChatParticipantRemovedDelegate(ChatParticipant p0);
    public delegate void ChatRoomPasswordReqDelegate(string p0);
    public delegate void ChatStatusUpdateDelegate(GroupChatStatusEnum p0, string p1, string p2);
    /// <summary>
    /// FailureReasonEnum has a single member, matching what ToFailureReason returns.
    /// </summary>
    public enum FailureReasonEnum {
      CannotBeDelivered = 0,
    }
    /// <summary>
    /// Members are declared in reverse order; the values run from Ready 0 to Ended 15.
    /// </summary>
    public enum GroupChatStatusEnum {
      Error = 14,
      Ended = 15,
      InfoChanged = 13,
      SubjectChanged = 12,
      MaximumUsersReached = 11,
      NicknameConflict = 10,
      NotMember = 9,
      ReservedNicknameRequired = 8,
      CreationRestricted = 7,
      NotFound = 6,
      UserBanned = 5,
      PasswordRequired = 4,
      InvitationDeclined = 3,
      InvitationSent = 2,
      AlreadyInvited = 1,
      Ready = 0,
    }
    /// <summary>
    /// plain and html carry the same message in two forms; first is set for the first message the
    /// session receives; the other arguments keep their unnamed native names.
    /// </summary>
    public delegate void MessageReceivedDelegate(IMSession __unnamed000, string plain, string html, long __unnamed003, [MarshalAs(UnmanagedType.U1)] bool first, ChatParticipant __unnamed005);
    public delegate void RemoteNotSupportHtmlDelegate();
    public delegate void SendMessageFailureDelegate(FailureReasonEnum p0);
    public delegate void SessionEndedDelegate();
    #endregion

    // Nested Types
    #region Native Callbacks
    internal unsafe delegate void ParticipantRemovedNativeCallback(cve* p0);
    internal unsafe delegate void SessionEndedNativeCallback(alu* p0);
    internal unsafe delegate void HistoryNativeCallback(dsd* p0);
    internal delegate void SendMessageFailureNativeCallback(boq.a p0);
    internal unsafe delegate void ChatStatusNativeCallback(boq.b p0, cza* p1, cza* p2);
    internal unsafe delegate void ParticipantPresenceNativeCallback(cve* p0);
    internal unsafe delegate void PasswordReqNativeCallback(cza* p0);
    internal unsafe delegate void MessageReceivedNativeCallback(alu* p0, cza* p1, cza* p2, long p3, [MarshalAs(UnmanagedType.U1)] bool p4,  cve* p5);
    internal unsafe delegate void ParticipantAddedNativeCallback(cve* p0);
    internal delegate void RemoteNotSupportHtmlNativeCallback();
    #endregion

    #endregion


    // Fields
    private MessageReceivedDelegate messageReceived;
    private RemoteNotSupportHtmlDelegate remoteNotSupportHtml;
    private SendMessageFailureDelegate sendMessageFailure;
    private ChatParticipantAddedDelegate chatParticipantAdded;
    private ChatParticipantRemovedDelegate chatParticipantRemoved;
    private ChatParticipantPresenceUpdateDelegate chatParticipantPresenceUpdate;
    private ChatStatusUpdateDelegate chatStatusUpdate;
    private ChatRoomPasswordReqDelegate chatRoomPasswordReq;
    private SessionEndedDelegate sessionEnded;
    /// <summary>
    /// The native callback delegates and their thunk pointers are declared in pairs; a thunk set to
    /// null has been released or was never set.
    /// </summary>
    private IMSession.MessageReceivedNativeCallback messageReceivedCallback;
    private unsafe c9w* messageReceivedThunk;
    private IMSession.RemoteNotSupportHtmlNativeCallback remoteNotSupportHtmlCallback;
    private unsafe djf* remoteNotSupportHtmlThunk;
    private IMSession.SendMessageFailureNativeCallback sendMessageFailureCallback;
    private unsafe fay* sendMessageFailureThunk;
    private IMSession.ParticipantAddedNativeCallback participantAddedCallback;
    private unsafe cu2* participantAddedThunk;
    private IMSession.ParticipantRemovedNativeCallback participantRemovedCallback;
    private unsafe bh8* participantRemovedThunk;
    private IMSession.ParticipantPresenceNativeCallback participantPresenceCallback;
    private unsafe epn* participantPresenceThunk;
    private IMSession.ChatStatusNativeCallback chatStatusCallback;
    private unsafe a7a* chatStatusThunk;
    private IMSession.PasswordReqNativeCallback passwordReqCallback;
    private unsafe axt* passwordReqThunk;
    private IMSession.SessionEndedNativeCallback sessionEndedCallback;
    private unsafe ap6* sessionEndedThunk;
    private IMSession.HistoryNativeCallback historyCallback;
    private unsafe bzz* historyThunk;
    /// <summary>
    /// Used by CleanupNative for every thunk release, so it must outlive the thunks; Dispose(true)
    /// disposes it last.
    /// </summary>
    private readonly FinalizeHelper finalizeHelper;
    private readonly IMSessionNativeHolder sessionImpl;
    /// <summary>
    /// Read through ChatState with no setter here.
    /// </summary>
    private IMChatState chatState;
    /// <summary>
    /// Exposed only through the read-only wrapper built by ChatParticipants.
    /// </summary>
    private ObservableCollection<ChatParticipant> chatParticipants;
    private readonly IMSessionArchiveNativeHolder archiveImpl;
    private ObservableCollection<ArchiveItem> archiveItems;
  }
}
