/*
 * Owns a native toast holder. Dispose() runs Dispose(true) and then suppresses finalization; that
 * runs the empty native cleanup and then, in a finally, disposes the holder. The finalizer path
 * touches nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
  public partial class AccountEnabledToast : IToast, IEquatable<AccountEnabledToast>, IDisposable {
    // Methods
    #region Methods

    // Fields
    private readonly AccountEnabledToastNativeHolder toastImpl;

    // Methods
    #region Instance Methods

    private void CleanupManaged() {
      this.CleanupNative();
    }

    private void CleanupNative() {
    }
    #endregion

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        try {
          this.CleanupManaged();
        }
        finally {
          ((IDisposable)this.toastImpl).Dispose();
        }
      }
      else {
        // The holder is left alone here, so only an explicit Dispose() frees it.
        this.CleanupNative();
      }
    }
    #endregion

    #region IDisposable Members

    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion


  }
}
