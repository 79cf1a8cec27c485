/*
 * Read-only nickname and password pair for joining a conference, stored exactly as passed with no
 * validation.
 */
namespace kudu
{
  public class JoinConferenceCommandArg {
    // Methods
    #region Methods

    // Methods
    #region Constructors

    public JoinConferenceCommandArg(string nick, string pass) {
      this.nickname = nick;
      this.password = pass;
    }
    #endregion

    #endregion


    // Fields
    private string nickname;
    private string password;

    // Properties

    public string Nickname {
      get {
        return this.nickname;
      }
    }

    public string Password {
      get {
        return this.password;
      }
    }



  }
}
