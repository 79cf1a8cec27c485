/*
 * Models one instant-message session. The constructor records the two parties' names and
 * addresses, opens the native session, and registers nine native callbacks against it. Each
 * callback reads native strings into managed ones and raises a managed event. Send, archive and
 * end actions are exposed as commands that are created on first use. Ending a session, whether the
 * user or the engine starts it, closes the native session, drops the session from the owning
 * IMService and then raises SessionEnded.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace kudu
{
  public partial class IMSession {
    private readonly IMService service;
    private readonly string remoteAddress;
    private readonly string remoteDisplayName;
    private readonly string localDisplayName;
    private readonly bool initiatedByRemote;
    private readonly bool viaXmpp;
    private BasicCommand endCommand;
    private Command<string> saveCommand;
    private Command<SendImMsgCommandArg> sendMessageCommand;

    /// <summary>
    /// A one-to-one session with the address given, started by the user or by the other party.
    /// </summary>
    internal unsafe IMSession(IMService service, string remoteAddress, string remoteDisplayName, string localDisplayName,
        [MarshalAs(UnmanagedType.U1)] bool initiatedByRemote, [MarshalAs(UnmanagedType.U1)] bool viaXmpp) {
      this.service = service;
      this.remoteAddress = remoteAddress;
      // An empty or null name falls back to the address: ("a@x", "") gives "a@x". This fallback
      // value is also what goes to the native session and to the archive.
      this.remoteDisplayName = string.IsNullOrEmpty(remoteDisplayName) ? remoteAddress : remoteDisplayName;
      this.localDisplayName = localDisplayName;
      this.initiatedByRemote = initiatedByRemote;
      this.viaXmpp = viaXmpp;
      this.finalizeHelper = new FinalizeHelper();
      // The native session must exist before the chat state and the listeners are created, because
      // both take its pointer.
      this.sessionImpl = NativeObjectHolder.Hold<IMSessionNativeHolder>(Module1.OpenInstantMessage(remoteAddress, this.remoteDisplayName, viaXmpp));
      this.archiveImpl = new IMSessionArchiveNativeHolder();
      this.chatState = new IMChatState(remoteAddress, this.sessionImpl.Native);
      this.chatParticipants = new ObservableCollection<ChatParticipant>();
      this.archiveItems = new ObservableCollection<ArchiveItem>();
      void* native = this.sessionImpl.Native;
      // Each delegate is kept in a field next to the thunk that ListenService returns. The
      // delegate then stays reachable for as long as this session object is.
      this.messageReceivedCallback = new MessageReceivedNativeCallback(this.OnMessageReceived);
      this.messageReceivedThunk = Module1.ListenService<c9w>(native, this.messageReceivedCallback);
      this.remoteNotSupportHtmlCallback = new RemoteNotSupportHtmlNativeCallback(this.OnRemoteNotSupportHtml);
      this.remoteNotSupportHtmlThunk = Module1.ListenService<djf>(native, this.remoteNotSupportHtmlCallback);
      this.sendMessageFailureCallback = new SendMessageFailureNativeCallback(this.OnSendMessageFailure);
      this.sendMessageFailureThunk = Module1.ListenService<fay>(native, this.sendMessageFailureCallback);
      // The participant callbacks ignore the native participant and pass a new, empty
      // ChatParticipant.
      this.participantAddedCallback = new ParticipantAddedNativeCallback(p => this.raise_ChatParticipantAdded(new ChatParticipant()));
      this.participantAddedThunk = Module1.ListenService<cu2>(native, this.participantAddedCallback);
      this.participantRemovedCallback = new ParticipantRemovedNativeCallback(p => this.raise_ChatParticipantRemoved(new ChatParticipant()));
      this.participantRemovedThunk = Module1.ListenService<bh8>(native, this.participantRemovedCallback);
      this.participantPresenceCallback = new ParticipantPresenceNativeCallback(p => this.raise_ChatParticipantPresenceUpdate(new ChatParticipant()));
      this.participantPresenceThunk = Module1.ListenService<epn>(native, this.participantPresenceCallback);
      this.chatStatusCallback = new ChatStatusNativeCallback(this.OnChatStatus);
      this.chatStatusThunk = Module1.ListenService<a7a>(native, this.chatStatusCallback);
      this.passwordReqCallback = new PasswordReqNativeCallback(room => this.raise_ChatRoomPasswordReq(Module1.ReadNativeString((NativeString*)room)));
      this.passwordReqThunk = Module1.ListenService<axt>(native, this.passwordReqCallback);
      // When the engine ends the session, End runs, which is the same path EndCommand takes.
      // RemoveSession raises IMRemoved only while the session is still listed, but SessionEnded is
      // raised on every call.
      this.sessionEndedCallback = new SessionEndedNativeCallback(p => this.End());
      this.sessionEndedThunk = Module1.ListenService<ap6>(native, this.sessionEndedCallback);
    }

    /// <summary>
    /// IMService.SessionOf compares this pointer with the one in an engine callback to find the
    /// matching session.
    /// </summary>
    internal unsafe IM* Native {
      get {
        return (IM*)this.sessionImpl.Native;
      }
    }

    /// <summary>
    /// A message from the other party (or, in a group chat, from the participant given).
    /// </summary>
    private unsafe void OnMessageReceived(alu* session, cza* plain, cza* html, long time, [MarshalAs(UnmanagedType.U1)] bool first, cve* participant) {
      // A null participant becomes a null ChatParticipant, and any other participant becomes an
      // empty one. The time and first values pass through unchanged.
      this.raise_MessageReceived(this, Module1.ReadNativeString((NativeString*)plain), Module1.ReadNativeString((NativeString*)html), time, first,
        participant == null ? null : new ChatParticipant());
    }

    /// <summary>
    /// The native status is cast directly, so its numeric values must match those of
    /// GroupChatStatusEnum.
    /// </summary>
    private unsafe void OnChatStatus(boq.b status, cza* first, cza* second) {
      this.raise_ChatStatusUpdate((GroupChatStatusEnum)status, Module1.ReadNativeString((NativeString*)first), Module1.ReadNativeString((NativeString*)second));
    }

    public string RemoteAddress {
      get {
        return this.remoteAddress;
      }
    }

    public string RemoteDisplayName {
      get {
        return this.remoteDisplayName;
      }
    }

    /// <summary>
    /// The name the user's own messages are shown under.
    /// </summary>
    public string LocalDisplayName {
      get {
        return this.localDisplayName;
      }
    }

    /// <summary>
    /// The other party opened the session.
    /// </summary>
    public bool InitiatedByRemote {
      [return: MarshalAs(UnmanagedType.U1)] get {
        return this.initiatedByRemote;
      }
    }

    /// <summary>
    /// Ends the session; the service drops it and tells IMRemoved, then SessionEnded follows.
    /// </summary>
    public BasicCommand EndCommand {
      get {
        if (this.endCommand == null) {
          this.endCommand = new kudu.viewModel.ActionCommand(new Action(this.End));
        }
        return this.endCommand;
      }
    }

    /// <summary>
    /// Keeps the conversation, as the HTML passed shows it, in the IM archive.
    /// </summary>
    public Command<string> SaveCommand {
      get {
        if (this.saveCommand == null) {
          // A null or empty html fails the guard, so Execute does nothing and no empty
          // conversation is archived.
          this.saveCommand = new GuardedCommand<string>(
            html => StartupService.Instance.MyPhoneService.MyIMArchiveService.Archive(this.remoteAddress, this.remoteDisplayName, html),
            html => !string.IsNullOrEmpty(html));
        }
        return this.saveCommand;
      }
    }

    /// <summary>
    /// Sends a message, as plain text and as HTML; the engine tells SendMessageFailure when it
    /// cannot be delivered.
    /// </summary>
    public Command<SendImMsgCommandArg> SendMessageCommand {
      get {
        if (this.sendMessageCommand == null) {
          // Only a null argument is rejected. Send passes Plain and Html to the engine without
          // checking them.
          this.sendMessageCommand = new GuardedCommand<SendImMsgCommandArg>(new Action<SendImMsgCommandArg>(this.Send), arg => arg != null);
        }
        return this.sendMessageCommand;
      }
    }

    private unsafe void Send(SendImMsgCommandArg arg) {
      Module1.SendInstantMessage(this.sessionImpl.Native, arg.Plain, arg.Html);
    }

    private unsafe void End() {
      // The native session is closed first. Removal from the service then raises IMRemoved, so
      // SessionEnded handlers find the session already gone from the list.
      Module1.CloseInstantMessage(this.sessionImpl.Native);
      this.service.RemoveSession(this);
      this.raise_SessionEnded();
    }
  }
}
