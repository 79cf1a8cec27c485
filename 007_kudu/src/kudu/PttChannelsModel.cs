/*
 * Defines Ptt channel view models and their native plumbing. PttChannelNativeHandle and
 * PttChannelsNativeHandle each own one native shared pointer. PttChannel and PttChannelsModel each
 * hold one of those handles and dispose it last, and PttChannelsModel also keeps two observable
 * lists of PttChannel. PttChannelCollection is an observable collection over a native PttChannel
 * collection; clearing goes to Module1.cyom and its change handler is released through the
 * finalize helper.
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
  /// Owns the native pointer behind one PttChannel. ReleaseNative hands it to PostFinalize055 and
  /// nulls it, from Dispose or from the finalizer.
  /// </summary>
  internal unsafe class PttChannelNativeHandle : IDisposable
  {
    private std.PttChannelSharedPtr* mSharedPtr;
    private readonly FinalizeHelper mFinalizeHelper;

    ~PttChannelNativeHandle()
    {
      Dispose(false);
    }

    private void DisposeManaged()
    {
      ReleaseNative();
    }

    private void ReleaseNative()
    {
      mFinalizeHelper.PostFinalize055(mSharedPtr);
      mSharedPtr = null;
    }

    public static model.IPttChannel* op_MemberSelection(PttChannelNativeHandle e)
    {
      return Module1.cyor((std.PttChannelNative*)e.mSharedPtr);
    }

    /// <summary>
    /// Copies the native shared pointer this handle owns into the caller's storage.
    /// </summary>
    internal unsafe std.PttChannelSharedPtr* GetNativeRef(std.PttChannelSharedPtr* storage)
    {
        return Module1.CopySharedPtr(storage, mSharedPtr);
    }

    /// <summary>
    /// Dispose(true) releases the pointer and then disposes mFinalizeHelper in a finally.
    /// Dispose(false), from the finalizer, releases the pointer only and does not dispose the
    /// helper object.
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

    /// <summary>
    /// Suppressing finalization after an explicit Dispose keeps ReleaseNative from running a second
    /// time with the already-nulled field.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Same pattern for the channels-list model pointer, released through PostFinalize054.
  /// op_MemberSelection returns Module1.cyol's IPttChannelsModel pointer for it.
  /// </summary>
  internal unsafe class PttChannelsNativeHandle : IDisposable
  {
    private std.PttChannelsSharedPtr* mSharedPtr;
    private readonly FinalizeHelper mFinalizeHelper;

    ~PttChannelsNativeHandle()
    {
      Dispose(false);
    }

    private void DisposeManaged()
    {
      ReleaseNative();
    }

    private void ReleaseNative()
    {
      mFinalizeHelper.PostFinalize054(mSharedPtr);
      mSharedPtr = null;
    }

    public static model.IPttChannelsModel* op_MemberSelection(PttChannelsNativeHandle e)
    {
      return Module1.cyol((std.PttChannelsNative*)e.mSharedPtr);
    }

    /// <summary>
    /// Copies the native shared pointer this handle owns into the caller's storage.
    /// </summary>
    internal unsafe std.PttChannelsSharedPtr* GetNativeRef(std.PttChannelsSharedPtr* storage)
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
}

namespace kudu.viewModel
{
  /// <summary>
  /// View model for one channel. Its only state here is the native handle, reachable through
  /// GetNativeRef.
  /// </summary>
  public class PttChannel : AbstractModel, INativeRefProvider29
  {
    private readonly PttChannelNativeHandle mNativePtr;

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
    public virtual unsafe std.PttChannelSharedPtr* GetNativeRef(std.PttChannelSharedPtr* storage)
    {
        return mNativePtr.GetNativeRef(storage);
    }

    /// <summary>
    /// Disposes in the order DisposeManaged, base.Dispose(true), mNativePtr.Dispose(), each later
    /// step in a finally so it still runs if an earlier one throws. The finalizer path never
    /// touches mNativePtr, which has its own finalizer.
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
  /// Holds the channels-list native handle plus two observable PttChannel lists, mChannels and
  /// mPinnedChannels.
  /// </summary>
  public class PttChannelsModel : AbstractModel, INativeRefProvider30
  {
    private readonly PttChannelsNativeHandle mNativePtr;
    private ObservableCollection<PttChannel> mChannels;
    private ObservableCollection<PttChannel> mPinnedChannels;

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
    public virtual unsafe std.PttChannelsSharedPtr* GetNativeRef(std.PttChannelsSharedPtr* storage)
    {
        return mNativePtr.GetNativeRef(storage);
    }

    /// <summary>
    /// Same disposal order as PttChannel: the native handle is disposed last, and only on the
    /// explicit Dispose path.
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
  /// Carries no state; its only member is a parameterless constructor.
  /// </summary>
  public class EmptyPttViewModel
  {
    public EmptyPttViewModel()
    {
    }
  }
}

namespace Client
{
  namespace contacts
  {
        /// <summary>
        /// Observable collection of PttChannel over the native collection in mCol. DefaultMember
        /// names the indexer Item for late-bound callers.
        /// </summary>
        [DefaultMember("Item")]
        public unsafe class PttChannelCollection : System.Collections.ObjectModel.ObservableCollection<kudu.viewModel.PttChannel>, IDisposable
        {
            private PttChannelCollectionNative* mCol;
            private std.PttChannelChangeHandler* mChangeHandler;

            private HashSet<IntPtr> mLocalUpdates;

            private readonly kudu.FinalizeHelper mFinalizeHelper;

            ~PttChannelCollection()
            {
                Dispose(false);
            }

            private void DisposeManaged()
            {
                ReleaseNative();
            }

            private void ReleaseNative()
            {
                mFinalizeHelper.PostFinalize053(mChangeHandler);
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
            /// Replaces the base clear with Module1.cyom on the native collection, without calling
            /// base.ClearItems. GC.KeepAlive stops the finalizer from running ReleaseNative before
            /// that call has returned.
            /// </summary>
            protected override unsafe void ClearItems()
            {
                Module1.cyom(mCol);
                GC.KeepAlive(this);
            }
        }
  }
}
