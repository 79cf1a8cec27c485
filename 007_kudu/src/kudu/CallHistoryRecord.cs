/*
 * Defines the CallHistoryRecord view model and the handle that owns its native shared pointer. The
 * view model forwards GetNativeRef to the handle. On Dispose it runs its own cleanup, then the
 * base cleanup, then the handle's Dispose. If it is only finalized, the handle is left to its own
 * finalizer, which hands the pointer to FinalizeHelper.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
using Client.contacts;

namespace kudu
{
  internal unsafe class CallHistoryRecordNativeHandle : IDisposable
  {
    private std.CallHistoryRecordSharedPtr* mSharedPtr;
    private readonly FinalizeHelper mFinalizeHelper;

    ~CallHistoryRecordNativeHandle()
    {
      Dispose(false);
    }

    private void DisposeManaged()
    {
      ReleaseNative();
    }

    private void ReleaseNative()
    {
      mFinalizeHelper.PostFinalize057(mSharedPtr);
      mSharedPtr = null;
    }

    /// <summary>
    /// Returns Module1.cyos's result for the field cast to the native record type. Once the handle
    /// has been released, the null field is passed on as is.
    /// </summary>
    public static model.ICallHistoryRecord* op_MemberSelection(CallHistoryRecordNativeHandle e)
    {
      return Module1.cyos((std.CallHistoryRecordNative*)e.mSharedPtr);
    }

    /// <summary>
    /// Copies the native shared pointer this handle owns into the caller's storage.
    /// </summary>
    internal unsafe std.CallHistoryRecordSharedPtr* GetNativeRef(std.CallHistoryRecordSharedPtr* storage)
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
    public class CallHistoryRecord : AbstractModel, ICallHistoryRecordViewModel
    {
      private readonly CallHistoryRecordNativeHandle mNativePtr;

      public enum CallDirection
      {
        CallDirectionIncoming = 0,
        CallDirectionOutgoing = 1
      }

      public enum CallTypes
      {
        /// <summary>
        /// Values are distinct powers of two, each on its own bit. For example, CallTypeVoice
        /// combined with CallTypeWithScreenShare is 1 | 4 = 5, and 5 &amp; 4 is nonzero. No member
        /// has the value 0.
        /// </summary>
        CallTypeVoice = 1,
        CallTypeVideo = 2,
        CallTypeWithScreenShare = 4,
        CallTypePtt = 8
      }

      ObservableCollection<RecordingItem> mRecordingItem;

      private void DisposeManaged()
      {
        ReleaseNative();
      }

      private void ReleaseNative()
      {
      }

      public virtual ObservableCollection<RecordingItem> RecordingItems
      {
        set { }
      }

      /// <summary>
      /// Copies the native shared pointer behind this object into the caller's storage.
      /// </summary>
      public virtual unsafe std.CallHistoryRecordSharedPtr* GetNativeRef(std.CallHistoryRecordSharedPtr* storage)
      {
          return mNativePtr.GetNativeRef(storage);
      }

      /// <summary>
      /// Nested finally blocks make mNativePtr.Dispose run even if DisposeManaged or
      /// base.Dispose(true) throws.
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
