/*
 * Describes a request to open an IM session, either a group chat or a one-to-one chat, through
 * five constructors. Group chat constructors fix viaXmpp to true and isSms to false. They carry
 * either a room id with join data and an account, or several targets with an invite message.
 * One-to-one constructors derive isSms and viaXmpp from the Type argument and add a single target.
 * Fields a constructor does not set stay null or false. Every value is read back through
 * getter-only properties, but Targets returns the live collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Client.contacts;

namespace kudu
{
  public partial class NewImSessionCommandArg {
    // Methods
    #region Methods

    // Methods
    #region Constructors

    public NewImSessionCommandArg(Account acct, string roomID, JoinData jd) {
      // Room join: the room id becomes the only target, and inviteMessage and name are empty
      // strings, not null.
      this.targets = new System.Collections.ObjectModel.Collection<string>();
      this.inviteMessage = "";
      this.name = "";
      this.isSms = false;
      this.viaXmpp = true;
      this.isGroupChat = true;
      this.roomJoinData = jd;
      this.chatAccount = acct;
      this.connectIm = false;
      this.targets.Add(roomID);
    }
    /// <summary>
    /// One-to-one chat that carries a message to send; myEntity and chatAccount stay null.
    /// </summary>
    public NewImSessionCommandArg(string target, NewImSessionCommandArg.Type type, SendImMsgCommandArg sendImCommandArgs) {
      this.targets = new System.Collections.ObjectModel.Collection<string>();
      this.inviteMessage = "";
      this.name = "";
      int xmppFlag, smsFlag;
      // The flags follow the type: SMS gives isSms true and viaXmpp false, XMPP gives the reverse,
      // and SIP leaves both false.
      if (type == NewImSessionCommandArg.Type.SMS) {
        smsFlag = 1;
      }
      else {
        smsFlag = 0;
      }
      this.isSms = smsFlag != 0;
      if (type == NewImSessionCommandArg.Type.XMPP) {
        xmppFlag = 1;
      }
      else {
        xmppFlag = 0;
      }
      this.viaXmpp = xmppFlag != 0;
      this.isGroupChat = false;
      // Only this constructor sets sendImCommandArgs; the others leave it null.
      this.sendImCommandArgs = sendImCommandArgs;
      this.connectIm = false;
      this.targets.Add(target);
    }
    /// <summary>
    /// Group invite: the caller's collection is stored by reference, so later changes through
    /// either side are visible to both, and a null argument makes Targets null.
    /// </summary>
    public NewImSessionCommandArg(Collection<string> targets, string inviteMessage) {
      this.targets = targets;
      this.inviteMessage = inviteMessage;
      this.name = "";
      this.isSms = false;
      this.viaXmpp = true;
      // roomJoinData and chatAccount stay null here, unlike the room join constructor.
      this.isGroupChat = true;
      this.connectIm = false;
    }
    /// <summary>
    /// Same type-to-flag mapping as above, plus a display name, the caller's entity and the
    /// connectIm flag.
    /// </summary>
    public NewImSessionCommandArg(string target, string name, NewImSessionCommandArg.Type type, Client.contacts.Entity ent, [MarshalAs(UnmanagedType.U1)] bool connectIm) {
      this.targets = new System.Collections.ObjectModel.Collection<string>();
      this.inviteMessage = "";
      this.name = name;
      int xmppFlag, smsFlag;
      if (type == NewImSessionCommandArg.Type.SMS) {
        smsFlag = 1;
      }
      else {
        smsFlag = 0;
      }
      this.isSms = smsFlag != 0;
      if (type == NewImSessionCommandArg.Type.XMPP) {
        xmppFlag = 1;
      }
      else {
        xmppFlag = 0;
      }
      this.viaXmpp = xmppFlag != 0;
      this.isGroupChat = false;
      this.myEntity = ent;
      this.connectIm = connectIm;
      this.targets.Add(target);
    }
    /// <summary>
    /// Identical to the constructor above except that name is left as an empty string.
    /// </summary>
    public NewImSessionCommandArg(string target, NewImSessionCommandArg.Type type, Client.contacts.Entity ent, [MarshalAs(UnmanagedType.U1)] bool connectIm) {
      this.targets = new System.Collections.ObjectModel.Collection<string>();
      this.inviteMessage = "";
      this.name = "";
      int xmppFlag, smsFlag;
      if (type == NewImSessionCommandArg.Type.SMS) {
        smsFlag = 1;
      }
      else {
        smsFlag = 0;
      }
      this.isSms = smsFlag != 0;
      if (type == NewImSessionCommandArg.Type.XMPP) {
        xmppFlag = 1;
      }
      else {
        xmppFlag = 0;
      }
      this.viaXmpp = xmppFlag != 0;
      this.isGroupChat = false;
      this.myEntity = ent;
      this.connectIm = connectIm;
      this.targets.Add(target);
    }
    #endregion

    #endregion

    // Nested Types
    #region Nested Types

    public enum Type {
      /// <summary>
      /// SIP = 0 is the type that sets neither isSms nor viaXmpp.
      /// </summary>
      XMPP = 2,
      SMS = 1,
      SIP = 0,
    }
    #endregion

    // Fields
    private Collection<string> targets;
    private string inviteMessage;
    private string name;
    private bool isSms;
    private bool viaXmpp;
    private bool isGroupChat;
    private SendImMsgCommandArg sendImCommandArgs;
    private JoinData roomJoinData;
    private Account chatAccount;
    private Client.contacts.Entity myEntity;
    private bool connectIm;

    // Properties

    public Collection<string> Targets {
      get {
        return this.targets;
      }
    }

    public string InviteMessage {
      get {
        return this.inviteMessage;
      }
    }

    public string Name {
      get {
        return this.name;
      }
    }

    public bool IsSms {
      [return: MarshalAs(UnmanagedType.U1)] get {
        return this.isSms;
      }
    }

    public bool ViaXmpp {
      [return: MarshalAs(UnmanagedType.U1)] get {
        return this.viaXmpp;
      }
    }

    public bool IsGroupChat {
      [return: MarshalAs(UnmanagedType.U1)] get {
        return this.isGroupChat;
      }
    }

    public bool IsConnectIm {
      [return: MarshalAs(UnmanagedType.U1)] get {
        return this.connectIm;
      }
    }

    public SendImMsgCommandArg SendImCommandArgs {
      get {
        return this.sendImCommandArgs;
      }
    }

    public JoinData RoomJoinData {
      get {
        return this.roomJoinData;
      }
    }

    public Account ChatAccount {
      get {
        return this.chatAccount;
      }
    }

    public Client.contacts.Entity MyEntity {
      get {
        return this.myEntity;
      }
    }
  }
}
