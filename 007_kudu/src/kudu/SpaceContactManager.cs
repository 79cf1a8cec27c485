using System;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Looks up the contacts of the user's spaces; PhoneService owns and disposes it.
    /// </summary>
    public partial class SpaceContactManager : IDisposable
    {
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ForgetContacts();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
