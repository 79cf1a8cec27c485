using System;
using System.Linq;
using System.Timers;
using System.Windows.Threading;
using System.Windows;
using System.Runtime.InteropServices;
namespace kudu.viewModel {
  public class AdvancedLogControlWindowModel : AbstractWindowModel, IAdvancedLogControlWindowModel {
    private readonly IDisposable logResources;

    private void destroyUserResources() {
      destroyResources();
    }

    private void destroyResources() {
    }

    #region DTOR

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        // call Dispose() on any managed members.
        try {
          destroyUserResources();
        }
        finally {
          // The nested finally blocks make base disposal and then logResources disposal run even
          // if an earlier step throws. An exception from a later step replaces the earlier one.
          try {
            base.Dispose(true); // call parent's Dispose() method.
          }
          finally {
            logResources.Dispose(); // call Dispose on member last.
          }
        }

      }
      else {
        // call Dispose() on any unmanaged resources.
        // DO NOT call Dispose() on any managed members.
        // Remember, when "disposing" is false, it means
        // we're being called from the finalizer.
        try {
          // Finalizer path: logResources and user resources are skipped because managed objects
          // may already be finalized.
          destroyResources();
        }
        finally {
          base.Dispose(false); // call parent's Dispose() method.
        }
      }
    }

    #endregion
  };
}
