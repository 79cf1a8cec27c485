using System.Runtime.InteropServices;

namespace kudu
{
  public partial class NewImSessionCommandArg {
    /// <summary>
    /// One-to-one chat over XMPP or, with false, over SIP; no name and no contact entity.
    /// </summary>
    public NewImSessionCommandArg(string target, [MarshalAs(UnmanagedType.U1)] bool viaXmpp)
      : this(target, viaXmpp ? NewImSessionCommandArg.Type.XMPP : NewImSessionCommandArg.Type.SIP, (Client.contacts.Entity)null, false) {
    }
  }
}
