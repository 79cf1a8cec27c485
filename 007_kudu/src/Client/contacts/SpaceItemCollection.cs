/*
 * Wraps a native collection of selectable space items as an ObservableCollection of
 * SelectableSpaceItem. Clearing goes to native code through Module1.cypm instead of the base list.
 * Disposal hands the change-handler pointer to the finalize helper, either from Dispose or from
 * the finalizer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Client.contacts
{
    [DefaultMember("Item")]
    public class SpaceItemCollection : System.Collections.ObjectModel.ObservableCollection<kudu.viewModel.SelectableSpaceItem>, IDisposable
    {
      private unsafe SpaceItemCollectionNative* mCol;
      private unsafe std.SpaceItemChangeHandler* mChangeHandler;

      private HashSet<IntPtr> mLocalUpdates;

      private readonly kudu.FinalizeHelper mFinalizeHelper;

      ~SpaceItemCollection()
      {
        Dispose(false);
      }

      private void DisposeManaged()
      {
        ReleaseNative();
      }

      private unsafe void ReleaseNative()
      {
        mFinalizeHelper.PostFinalize060(mChangeHandler);
        mChangeHandler = null;
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose(
        [MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        if (disposing)
        {
          try
          {
            DisposeManaged();
          }
          finally
          {
            ((IDisposable)mFinalizeHelper).Dispose();
          }
        }
        else
        {
          ReleaseNative();
        }
      }

      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }

      protected override unsafe void ClearItems()
      {
        // This does not call base.ClearItems. GC.KeepAlive keeps this object reachable until
        // Module1.cypm returns, so its finalizer cannot run during the native call on mCol.
        Module1.cypm(mCol);
        GC.KeepAlive(this);
      }
    }
}
