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
    internal IMSession(IMService service, string remoteAddress, string remoteDisplayName, string localDisplayName,
        [MarshalAs(UnmanagedType.U1)] bool initiatedByRemote, [MarshalAs(UnmanagedType.U1)] bool viaXmpp) {
      this.service = service;
      this.remoteAddress = remoteAddress;
      this.remoteDisplayName = string.IsNullOrEmpty(remoteDisplayName) ? remoteAddress : remoteDisplayName;
      this.localDisplayName = localDisplayName;
      this.initiatedByRemote = initiatedByRemote;
      this.viaXmpp = viaXmpp;
      this.finalizeHelper = new FinalizeHelper();
      this.sessionImpl = new dia();
      this.archiveImpl = new dd2();
      this.chatState = new IMChatState(remoteAddress);
      this.chatParticipants = new ObservableCollection<ChatParticipant>();
      this.archiveItems = new ObservableCollection<ArchiveItem>();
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
          this.sendMessageCommand = new GuardedCommand<SendImMsgCommandArg>(new Action<SendImMsgCommandArg>(this.Send), arg => arg != null);
        }
        return this.sendMessageCommand;
      }
    }

    private void Send(SendImMsgCommandArg arg) {
      if (!Module1.SendInstantMessage(this.remoteAddress, this.viaXmpp, arg.Plain, arg.Html)) {
        this.raise_SendMessageFailure(IMSession.FailureReasonEnum.CannotBeDelivered);
      }
    }

    private void End() {
      this.service.RemoveSession(this);
      this.raise_SessionEnded();
    }
  }
}
