/*
 * Defines the Ptt call argument, the native handle and view model for the Ptt model, and three
 * command classes typed by argument. PttCallCommandArg is an immutable bundle passed to
 * PttCallCommand. Each command forwards CanExecuteChanged subscriptions to a DelegateHolder and
 * disposes its CommandHandle last. PttModel holds a PttModelNativeHandle and a PttChannelsModel
 * and follows the same dispose order as the other view models.
 */
using System;
using System.Runtime.ExceptionServices;

namespace kudu
{
  /// <summary>
  /// Values are set once in the constructor and exposed read-only, so an argument cannot change
  /// after it is built. Nothing is checked, so null strings pass through unchanged.
  /// </summary>
  public class PttCallCommandArg
  {
    private string mAddress;
    private int mContactId;
    private string mDisplayName;
    private PttIdentityType mPttIdentityType;

    public PttCallCommandArg(string address, int contactId, string displayName, PttIdentityType pttIdentityType)
    {
      mAddress = address;
      mContactId = contactId;
      mDisplayName = displayName;
      mPttIdentityType = pttIdentityType;
    }

    public string Address
    {
      get { return mAddress; }
    }

    public int ContactId
    {
      get { return mContactId; }
    }

    public string DisplayName
    {
      get { return mDisplayName; }
    }

    public PttIdentityType IdentityType
    {
      get { return mPttIdentityType; }
    }
  }

  /// <summary>
  /// Owns the native Ptt model pointer. Unlike the other handles it has no GetNativeRef, so the
  /// pointer is reached only through op_MemberSelection.
  /// </summary>
  internal unsafe class PttModelNativeHandle : IDisposable
  {
    private std.PttModelSharedPtr* mSharedPtr;
    private readonly FinalizeHelper mFinalizeHelper;

    ~PttModelNativeHandle()
    {
      Dispose(false);
    }

    private void DisposeManaged()
    {
      ReleaseNative();
    }

    private void ReleaseNative()
    {
      mFinalizeHelper.PostFinalize052(mSharedPtr);
      mSharedPtr = null;
    }

    /// <summary>
    /// Returns Module1.cyoa's result for the field cast to the native model type.
    /// </summary>
    public static model.IPttModel* op_MemberSelection(PttModelNativeHandle e)
    {
      return Module1.cyoa((std.PttModelNative*)e.mSharedPtr);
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

  /// <summary>
  /// Command whose argument is a PttCallCommandArg. It keeps a CommandHandle and a DelegateHolder
  /// for change notifications.
  /// </summary>
  public class PttCallCommand : Command<PttCallCommandArg>
  {
    private readonly CommandHandle mNativePtr;
    private DelegateHolder mDelegateHolder;

    private void DisposeManaged()
    {
    }

    private void ReleaseNative()
    {
    }

    /// <summary>
    /// Handlers are stored on mDelegateHolder, not on this object, so the event fires when the
    /// holder raises it.
    /// </summary>
    public override event EventHandler CanExecuteChanged
    {
      add { mDelegateHolder.CanExecuteChanged += value; }
      remove { mDelegateHolder.CanExecuteChanged -= value; }
    }

    public override bool CanExecuteAsProperty { get; }

    /// <summary>
    /// DisposeManaged and ReleaseNative are empty, so the real work is base.Dispose(true) followed,
    /// in a finally, by disposing mNativePtr through its IDisposable interface. The finalizer path
    /// leaves the handle alone.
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
            ((IDisposable)mNativePtr).Dispose();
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
  /// Same shape as PttCallCommand, with a string argument.
  /// </summary>
  public class StringArgCommand : Command<string>
  {
    private readonly CommandHandle mNativePtr;
    private DelegateHolder mDelegateHolder;

    private void DisposeManaged()
    {
    }

    private void ReleaseNative()
    {
    }

    public override event EventHandler CanExecuteChanged
    {
      add { mDelegateHolder.CanExecuteChanged += value; }
      remove { mDelegateHolder.CanExecuteChanged -= value; }
    }

    public override bool CanExecuteAsProperty { get; }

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
            ((IDisposable)mNativePtr).Dispose();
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
  /// Same shape as PttCallCommand, with an int argument.
  /// </summary>
  public class IntArgCommand : Command<int>
  {
    private readonly CommandHandle mNativePtr;
    private DelegateHolder mDelegateHolder;

    private void DisposeManaged()
    {
    }

    private void ReleaseNative()
    {
    }

    public override event EventHandler CanExecuteChanged
    {
      add { mDelegateHolder.CanExecuteChanged += value; }
      remove { mDelegateHolder.CanExecuteChanged -= value; }
    }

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
            ((IDisposable)mNativePtr).Dispose();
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

namespace kudu.viewModel
{
  /// <summary>
  /// View model for the Ptt model. Besides the native handle, it references a PttChannelsModel in
  /// mChannelsModel.
  /// </summary>
  public class PttModel : AbstractModel
  {
    private readonly PttModelNativeHandle mNativePtr;
    private PttChannelsModel mChannelsModel;

    private void DisposeManaged()
    {
      ReleaseNative();
    }

    private void ReleaseNative()
    {
    }

    /// <summary>
    /// Disposes mNativePtr last, and only on the explicit path, after DisposeManaged and
    /// base.Dispose(true).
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
  /// Carries no state; it only has a parameterless constructor.
  /// </summary>
  public class EmptyCommandViewModel
  {
    public EmptyCommandViewModel()
    {
    }
  }
}
