/*
 * Mutable nickname and password with public fields that start as null.
 */
namespace kudu
{
  public class JoinData {
    // Fields
    public string Nickname;
    public string Password;

    // Methods
    #region Methods

    // Methods
    #region Constructors

    public JoinData() {
    }
    #endregion

    #endregion



  }
}
