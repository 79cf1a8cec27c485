/*
 * Defines the handle that owns the native space-item pointer, the SelectableSpaceItem view model
 * that wraps it, and a stateless EmptySpaceItemViewModel. The view model forwards GetNativeRef to
 * the handle and carries an IsSelected flag and a CallableAddress. When disposed explicitly, it
 * disposes the handle last.
 */
using System;
using System.Runtime.ExceptionServices;
using Client.contacts;

namespace kudu
{
  internal unsafe class SpaceItemNativeHandle : IDisposable
  {
    private std.SpaceItemSharedPtr* mSharedPtr;
    private readonly FinalizeHelper mFinalizeHelper;

    ~SpaceItemNativeHandle()
    {
      Dispose(false);
    }

    private void DisposeManaged()
    {
      ReleaseNative();
    }

    private void ReleaseNative()
    {
      mFinalizeHelper.PostFinalize059(mSharedPtr);
      mSharedPtr = null;
    }

    /// <summary>
    /// Unlike the other handles, the result is typed as SpaceItemModel rather than an interface. It
    /// comes from Module1.cypl applied to the field cast to the native type.
    /// </summary>
    public static model.SpaceItemModel* op_MemberSelection(SpaceItemNativeHandle e)
    {
      return Module1.cypl((std.SpaceItemNative*)e.mSharedPtr);
    }

    /// <summary>
    /// Copies the native shared pointer this handle owns into the caller's storage.
    /// </summary>
    internal unsafe std.SpaceItemSharedPtr* GetNativeRef(std.SpaceItemSharedPtr* storage)
    {
        return Module1.CopySharedPtr(storage, mSharedPtr);
    }

    /// <summary>
    /// Only the disposing path disposes mFinalizeHelper. Both paths send the pointer to
    /// PostFinalize059 and null it.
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
}

namespace kudu.viewModel
{
  public class EmptySpaceItemViewModel
  {
    public EmptySpaceItemViewModel()
    {
    }
  }

  /// <summary>
  /// Element type of SpaceItemCollection. Selection state lives in IsSelected, beside the native
  /// handle.
  /// </summary>
  public class SelectableSpaceItem : AbstractModel, INativeRefProvider53
  {
        private readonly SpaceItemNativeHandle mNativePtr;

        private CallableAddress mSpaceItem;

        private void DisposeManaged()
        {
        }

        private void ReleaseNative()
        {
        }

        public CallableAddress MySpaceItem { get; }

        public virtual bool IsSelected { get; set; }

        /// <summary>
        /// Copies the native shared pointer behind this object into the caller's storage.
        /// </summary>
        public virtual unsafe std.SpaceItemSharedPtr* GetNativeRef(std.SpaceItemSharedPtr* storage)
        {
            return mNativePtr.GetNativeRef(storage);
        }

        /// <summary>
        /// DisposeManaged and ReleaseNative are empty here. Explicit disposal amounts to
        /// base.Dispose(true) then mNativePtr.Dispose(), the latter in a finally. Finalization only
        /// reaches base.Dispose(false).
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
