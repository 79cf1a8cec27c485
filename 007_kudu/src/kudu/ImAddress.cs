/*
 * Read-only IM address with a display string and an XMPP flag, all fixed by the constructor. The
 * bool parameter and getter are marshalled as one byte.
 */
using System.Runtime.InteropServices;

namespace kudu
{
  public class ImAddress {
    // Methods
    #region Methods

    // Methods
    #region Constructors

    public ImAddress(string addr, string display, [MarshalAs(UnmanagedType.U1)] bool xmpp) {
      this.address = addr;
      this.display = display;
      this.xmpp = xmpp;
    }
    #endregion

    #endregion


    // Fields
    private string address;
    private string display;
    private bool xmpp;

    // Properties

    public string Address {
      get {
        return this.address;
      }
    }

    public string Display {
      get {
        return this.display;
      }
    }

    /// <summary>
    /// The getter returns the flag as given to the constructor; nothing here derives it from the
    /// address text.
    /// </summary>
    public bool Xmpp {
      [return: MarshalAs(UnmanagedType.U1)] get {
        return this.xmpp;
      }
    }



  }
}
