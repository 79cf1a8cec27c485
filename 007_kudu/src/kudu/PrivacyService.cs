using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Keeps the privacy relationships (who may see the user's presence); PhoneService owns and
    /// disposes it.
    /// </summary>
    public class PrivacyService : PropertyImplementation
    {
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
