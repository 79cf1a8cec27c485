/*
 * Read-only pair of the same message in plain and HTML form, stored as passed with no checks.
 */
namespace kudu
{
  public class SendImMsgCommandArg {
    // Methods
    #region Methods

    // Methods
    #region Constructors

    public SendImMsgCommandArg(string plain, string html) {
      this.plain = plain;
      this.html = html;
    }
    #endregion

    #endregion


    // Fields
    private string plain;
    private string html;

    // Properties

    public string Plain {
      get {
        return this.plain;
      }
    }

    public string Html {
      get {
        return this.html;
      }
    }



  }
}
