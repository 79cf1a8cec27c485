namespace kudu
{
  /// <summary>
  /// Message text in two forms; neither value is checked, so either may be null.
  /// </summary>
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
        var result = this.plain;
        return result;
      }
    }

    public string Html {
      get {
        var result = this.html;
        return result;
      }
    }



  }
}
