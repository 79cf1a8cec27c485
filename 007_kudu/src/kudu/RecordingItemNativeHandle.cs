/*
 * Owns the native shared pointer behind a RecordingItem view model. GetNativeRef copies it out,
 * and op_MemberSelection turns it into an IRecordingItem pointer via Module1.cyot. Both Dispose
 * and the finalizer hand the pointer to FinalizeHelper.PostFinalize058 and null the field; only
 * Dispose also disposes the helper.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace kudu
{

  internal unsafe class RecordingItemNativeHandle : IDisposable
  {
    private std.RecordingItemSharedPtr* mSharedPtr;
    private readonly FinalizeHelper mFinalizeHelper;

    ~RecordingItemNativeHandle()
    {
      Dispose(false);
    }

    private void DisposeManaged()
    {
      ReleaseNative();
    }

    private void ReleaseNative()
    {
      mFinalizeHelper.PostFinalize058(mSharedPtr);
      mSharedPtr = null;
    }

    /// <summary>
    /// Copies the native shared pointer this handle owns into the caller's storage.
    /// </summary>
    internal unsafe std.RecordingItemSharedPtr* GetNativeRef(std.RecordingItemSharedPtr* storage)
    {
        return Module1.CopySharedPtr(storage, mSharedPtr);
    }

    /// <summary>
    /// MarshalAs U1 only affects how the flag is marshaled as a one-byte value in interop; in
    /// managed calls it is an ordinary bool.
    /// </summary>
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

    public static model.IRecordingItem* op_MemberSelection(RecordingItemNativeHandle e)
    {
      return Module1.cyot((std.RecordingItemNative*)e.mSharedPtr);
    }

  }
}
