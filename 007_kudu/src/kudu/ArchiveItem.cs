/*
 * Owns a native archive item holder. Dispose() runs Dispose(true), which disposes the holder after
 * the empty native cleanup, and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
  public partial class ArchiveItem : IEquatable<ArchiveItem>, IDisposable {
    // Methods
    #region Methods

    // Fields
    private readonly ArchiveItemNativeHolder itemImpl;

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
          ((IDisposable)this.itemImpl).Dispose();
        }
      }
      else {
        // The finalizer path leaves the holder alone.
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


    /// <summary>
    /// Members are declared out of numeric order; SMS is 3 and Call is 0.
    /// </summary>
    public enum ItemType {
      Call = 0,
      SMS = 3,
      ChatRoom = 2,
      IM = 1,
    }
  }
}
