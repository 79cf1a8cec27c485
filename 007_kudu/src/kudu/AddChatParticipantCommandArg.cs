/*
 * Read-only carrier of a chat target, an invite message and a display name, set once by the
 * constructor with no null checks.
 */
namespace kudu
{
  public class AddChatParticipantCommandArg {
    // Methods

    #region Methods

    // Methods
    #region Constructors

    public AddChatParticipantCommandArg(string target, string inviteMessage, string displayName) {
      // Arguments are stored as passed, so a null argument makes the matching property return
      // null.
      this.displayName = displayName;
      this.target = target;
      this.inviteMessage = inviteMessage;
    }
    #endregion

    #endregion

    // Fields
    private string displayName;
    private string target;
    private string inviteMessage;

    // Properties

    public string DisplayName {
      get {
        return this.displayName;
      }
    }

    public string InviteMessage {
      get {
        return this.inviteMessage;
      }
    }

    public string Target {
      get {
        return this.target;
      }
    }



  }
}
