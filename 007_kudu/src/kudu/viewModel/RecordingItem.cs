/*
 * Defines the RecordingItem view model and RecordingItemCollection, an observable collection of
 * those items backed by a native collection pointer. Each item holds a RecordingItemNativeHandle
 * and forwards GetNativeRef to it. The collection sends ClearItems to Module1.cypc and releases
 * its change handler through PostFinalize056, from Dispose or its finalizer.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Client.contacts;

namespace kudu.viewModel
{
  public class RecordingItem : AbstractModel, INativeRefProvider31
  {
    private readonly RecordingItemNativeHandle mNativePtr;

    private void DisposeManaged()
    {
      ReleaseNative();
    }

    private void ReleaseNative()
    {
    }

    /// <summary>
    /// Copies the native shared pointer behind this object into the caller's storage.
    /// </summary>
    public virtual unsafe std.RecordingItemSharedPtr* GetNativeRef(std.RecordingItemSharedPtr* storage)
    {
        return mNativePtr.GetNativeRef(storage);
    }

    /// <summary>
    /// Explicit disposal runs DisposeManaged, base.Dispose(true) and mNativePtr.Dispose() in that
    /// order, each in a finally of the previous. Finalization skips the handle, which has its own
    /// finalizer.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          DisposeManaged();
        }
        finally
        {
          try
          {
            base.Dispose(true);
          }
          finally
          {
            mNativePtr.Dispose();
          }
        }
      }
      else
      {
        try
        {
          ReleaseNative();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    /// <summary>
    /// Audio is 0, so a default-initialized RecordingType reads as RecordingTypeAudio.
    /// </summary>
    public enum RecordingType
    {
      RecordingTypeAudio = 0,
      RecordingTypeVideo = 1
    }
  }
}

namespace Client
{
  namespace contacts
  {
    [DefaultMember("Item")]
    public unsafe class RecordingItemCollection : System.Collections.ObjectModel.ObservableCollection<kudu.viewModel.RecordingItem>, IDisposable
    {
      private RecordingItemCollectionNative* mCol;
      private std.RecordingItemChangeHandler* mChangeHandler;

      private HashSet<IntPtr> mLocalUpdates;

      private readonly kudu.FinalizeHelper mFinalizeHelper;

      ~RecordingItemCollection()
      {
        Dispose(false);
      }

      private void DisposeManaged()
      {
        ReleaseNative();
      }

      private void ReleaseNative()
      {
        mFinalizeHelper.PostFinalize056(mChangeHandler);
        mChangeHandler = null;
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

      /// <summary>
      /// Does not call base.ClearItems. GC.KeepAlive keeps the collection from being finalized
      /// while Module1.cypc still uses mCol.
      /// </summary>
      protected override unsafe void ClearItems()
      {
        Module1.cypc(mCol);
        GC.KeepAlive(this);
      }
    }
  }

}
