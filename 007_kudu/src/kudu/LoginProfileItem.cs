/*
 * Holds a native object through a holder and lists the login profile kinds as TypeEnum, values 0
 * to 9. ReleaseUnmanaged is empty, so disposal only does work when disposing is true, where the
 * holder is disposed in a finally after DisposeManaged.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Windows;

using kudu;
namespace kudu
{
    public class LoginProfileItem : IDisposable
    {
        public enum TypeEnum
        {
            Semi_Manual = 9,
            Web_Phone = 8,
            User_Manual = 7,
            User_Builtin = 6,
            Silent = 5,
            Local = 4,
            Autodetect = 3,
            Manual = 2,
            Builtin = 1,
            NoLogin = 0
        }

        private readonly LoginProfileItemNativeHolder __typeInitScope;

        private void DisposeManaged()
        {
            this.ReleaseUnmanaged();
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    ((IDisposable)this.__typeInitScope).Dispose();
                }
            }
            else
            {
                this.ReleaseUnmanaged();
            }
        }

        /// <summary>
        /// Empty, so Dispose(false) and DisposeManaged have no effect.
        /// </summary>
        private void ReleaseUnmanaged()
        {
        }

        /// <summary>
        /// Runs the full cleanup, then tells the runtime not to finalize this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
