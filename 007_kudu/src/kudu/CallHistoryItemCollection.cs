/*
 * Defines the call-history view models and the native plumbing behind them. Each NativeHandle
 * class owns one native shared pointer, exposes it through op_MemberSelection and GetNativeRef,
 * and hands it to FinalizeHelper on release. LastCallsIcon and CallHistoryItem each hold a
 * readonly handle, forward GetNativeRef to it and dispose it last. LastCallsIconCollection and
 * CallHistoryRecordCollection are observable collections over native collections. Their ClearItems
 * goes to Module1, and their change-handler pointer is released through the finalize helper.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Client.contacts;

namespace kudu
{
  /// <summary>
  /// Owns the native pointer behind a LastCallsIcon view model. The view model disposes it, and
  /// this class's own finalizer covers the case where nobody does.
  /// </summary>
  internal unsafe class LastCallsIconNativeHandle : IDisposable
  {
    private std.LastCallsIconSharedPtr* mSharedPtr;
    private readonly FinalizeHelper mFinalizeHelper;

    ~LastCallsIconNativeHandle()
    {
      Dispose(false);
    }

    private void DisposeManaged()
    {
      ReleaseNative();
    }

    /// <summary>
    /// Hands the pointer to the finalize helper, then clears the field. It runs from both
    /// Dispose(true) and the finalizer.
    /// </summary>
    private void ReleaseNative()
    {
      mFinalizeHelper.PostFinalize051(mSharedPtr);
      mSharedPtr = null;
    }

    /// <summary>
    /// Casts the shared-pointer field to the native type and returns what Module1.cyoj gives for
    /// it. After release the field is null, and null is what gets passed.
    /// </summary>
    public static model.ILastCallsIcon* op_MemberSelection(LastCallsIconNativeHandle e)
    {
      return Module1.cyoj((std.LastCallsIconNative*)e.mSharedPtr);
    }

    /// <summary>
    /// Copies the native shared pointer this handle owns into the caller's storage.
    /// </summary>
    internal unsafe std.LastCallsIconSharedPtr* GetNativeRef(std.LastCallsIconSharedPtr* storage)
    {
        return Module1.CopySharedPtr(storage, mSharedPtr);
    }

    /// <summary>
    /// disposing is true from Dispose() and false from the finalizer. Only the true path disposes
    /// mFinalizeHelper, and it does so in a finally so it runs even if releasing the pointer
    /// throws. During finalization that managed helper may already have been finalized itself.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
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
  }

  /// <summary>
  /// Same ownership pattern as LastCallsIconNativeHandle, for the pointer behind a CallHistoryItem,
  /// released through PostFinalize050.
  /// </summary>
  internal unsafe class CallHistoryItemNativeHandle : IDisposable
  {
    private std.CallHistoryItemSharedPtr* mSharedPtr;
    private readonly FinalizeHelper mFinalizeHelper;

    ~CallHistoryItemNativeHandle()
    {
      Dispose(false);
    }

    private void DisposeManaged()
    {
      ReleaseNative();
    }

    private void ReleaseNative()
    {
      mFinalizeHelper.PostFinalize050(mSharedPtr);
      mSharedPtr = null;
    }

    public static model.ICallHistoryItem* op_MemberSelection(CallHistoryItemNativeHandle e)
    {
      return Module1.cyph((std.CallHistoryItemNative*)e.mSharedPtr);
    }

    /// <summary>
    /// Copies the native shared pointer this handle owns into the caller's storage.
    /// </summary>
    internal unsafe std.CallHistoryItemSharedPtr* GetNativeRef(std.CallHistoryItemSharedPtr* storage)
    {
        return Module1.CopySharedPtr(storage, mSharedPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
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
  }

  namespace viewModel
  {
    /// <summary>
    /// View model for one last-calls icon and the element type of LastCallsIconCollection. It owns
    /// a LastCallsIconNativeHandle.
    /// </summary>
    public class LastCallsIcon : AbstractModel, ILastCallsIconViewModel
    {
      private readonly LastCallsIconNativeHandle mNativePtr;

      private void DisposeManaged()
      {
        ReleaseNative();
      }

      /// <summary>
      /// Empty: the native pointer lives in mNativePtr, which is released by that handle's own
      /// Dispose or finalizer rather than here.
      /// </summary>
      private void ReleaseNative()
      {
      }

      /// <summary>
      /// Copies the native shared pointer behind this object into the caller's storage.
      /// </summary>
      public virtual unsafe std.LastCallsIconSharedPtr* GetNativeRef(std.LastCallsIconSharedPtr* storage)
      {
          return mNativePtr.GetNativeRef(storage);
      }

      /// <summary>
      /// On dispose the order is DisposeManaged, then base.Dispose(true), then
      /// mNativePtr.Dispose(). The nested finally blocks make the handle get disposed even if
      /// either earlier step throws. The finalizer path leaves mNativePtr alone because that handle
      /// has its own finalizer.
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
    }

    /// <summary>
    /// View model for one call-history entry. It keeps its native pointer in a
    /// CallHistoryItemNativeHandle and references observable lists of CallHistoryRecord and
    /// LastCallsIcon.
    /// </summary>
    public class CallHistoryItem : AbstractModel, ICallHistoryItemViewModel
    {
      private readonly CallHistoryItemNativeHandle mNativePtr;

      public enum HistoryContactType
      {
        None = 0,
        Single = 1,
        Multiple = 2
      }

      ObservableCollection<CallHistoryRecord> mCallHistoryRecord;

      // Holder of LastCallsIcon.
      ObservableCollection<LastCallsIcon> mLastCallsIcons;

      private void DisposeManaged()
      {
        ReleaseNative();
      }

      private void ReleaseNative()
      {
      }

      /// <summary>
      /// Raises a change notification for LatestCallTime only, so bound views re-read that
      /// property; no stored value changes here.
      /// </summary>
      public void RaiseDayChange() 
      {  
        NotifyPropertyChanged("LatestCallTime");
      }

      public virtual ObservableCollection<LastCallsIcon> LastCallsIconItems
      {
        set { }
      }

      public virtual ObservableCollection<CallHistoryRecord> CallHistoryRecordItems
      {
        set { }
      }

      /// <summary>
      /// Copies the native shared pointer behind this object into the caller's storage.
      /// </summary>
      public virtual unsafe std.CallHistoryItemSharedPtr* GetNativeRef(std.CallHistoryItemSharedPtr* storage)
      {
          return mNativePtr.GetNativeRef(storage);
      }

      /// <summary>
      /// Same three-step order as LastCallsIcon.Dispose: the handle is disposed last and in a
      /// finally. The finalizer path only calls the empty ReleaseNative and the base.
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
    }
  }
}

namespace Client.contacts
{
  /// <summary>
  /// Observable collection of LastCallsIcon over the native collection pointer in mCol.
  /// DefaultMember names the indexer Item for late-bound access.
  /// </summary>
  [DefaultMember("Item")]
  public unsafe class LastCallsIconCollection : System.Collections.ObjectModel.ObservableCollection<kudu.viewModel.LastCallsIcon>, IDisposable
  {
    private LastCallsIconCollectionNative* mCol;
    private std.LastCallsIconChangeHandler* mChangeHandler;

    private HashSet<IntPtr> mLocalUpdates;

    private readonly kudu.FinalizeHelper mFinalizeHelper;

    ~LastCallsIconCollection()
    {
      Dispose(false);
    }

    private void DisposeManaged()
    {
      ReleaseNative();
    }

    private void ReleaseNative()
    {
      mFinalizeHelper.PostFinalize049(mChangeHandler);
      mChangeHandler = null;
    }

    /// <summary>
    /// Replaces the base behaviour without calling base.ClearItems: the clear goes to Module1.cyou
    /// with the native collection. GC.KeepAlive holds this object reachable until that call
    /// returns, so the finalizer cannot release the change handler mid-call.
    /// </summary>
    protected override unsafe void ClearItems()
    {
      Module1.cyou(mCol);
      GC.KeepAlive(this);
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
  }

  /// <summary>
  /// Same structure as LastCallsIconCollection for CallHistoryRecord items. It clears through
  /// Module1.cyoy and releases its change handler through PostFinalize048.
  /// </summary>
  [DefaultMember("Item")]
  public unsafe class CallHistoryRecordCollection : System.Collections.ObjectModel.ObservableCollection<kudu.viewModel.CallHistoryRecord>, IDisposable
  {
    private CallHistoryRecordCollectionNative* mCol;
    private std.CallHistoryRecordChangeHandler* mChangeHandler;

    private HashSet<IntPtr> mLocalUpdates;

    private readonly kudu.FinalizeHelper mFinalizeHelper;

    ~CallHistoryRecordCollection()
    {
      Dispose(false);
    }

    private void DisposeManaged()
    {
      ReleaseNative();
    }

    private void ReleaseNative()
    {
      mFinalizeHelper.PostFinalize048(mChangeHandler);
      mChangeHandler = null;
    }

    protected override unsafe void ClearItems()
    {
      Module1.cyoy(mCol);
      GC.KeepAlive(this);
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
  }
}
