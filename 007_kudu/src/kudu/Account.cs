/*
 * Wraps a native account holder and two native callback thunks, and exposes a presence flag that
 * raises a change notification on every set. The thunks are released through a shared finalize
 * helper in CleanupNative, which both dispose paths reach. Dispose(true) releases the thunks
 * first, then runs the base dispose, then disposes the helper and finally the native holder. Each
 * step sits in a nested finally, so a throw in one step still lets the later steps run.
 * Dispose(false), the finalizer path, only releases the thunks and calls the base.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
  public partial class Account : PropertyImplementation, IEquatable<Account> {
    // Methods
    #region Methods

    // Fields
    private readonly AccountNativeHolder accountImpl;
    /// <summary>
    /// Each callback delegate field is paired with the thunk pointer declared after it;
    /// CleanupNative clears only the thunk pointers.
    /// </summary>
    private Account.StatusNativeCallback statusCallback;
    private unsafe ce4* statusCallbackThunk;
    private Account.AccountNativeCallback accountCallback;
    private unsafe cwa* accountCallbackThunk;
    private readonly FinalizeHelper finalizeHelper;

    // Methods
    #region Instance Methods

    private void CleanupManaged() {
      this.CleanupNative();
    }

    /// <summary>
    /// Each thunk is handed to the helper only while non-null and is nulled right after, so a
    /// second call releases nothing twice.
    /// </summary>
    private unsafe void CleanupNative() {
      if (this.statusCallbackThunk != null) {
        this.finalizeHelper.PostFinalize334(this.statusCallbackThunk);
        this.statusCallbackThunk = null;
      }
      if (this.accountCallbackThunk != null) {
        this.finalizeHelper.PostFinalize335(this.accountCallbackThunk);
        this.accountCallbackThunk = null;
      }
    }
    #endregion

    /// <summary>
    /// The thunks must be released before finalizeHelper is disposed, because the release goes
    /// through that helper.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        try {
          this.CleanupManaged();
        }
        finally {
          try {
            base.Dispose(true);
          }
          finally {
            try {
              ((IDisposable)this.finalizeHelper).Dispose();
            }
            finally {
              ((IDisposable)this.accountImpl).Dispose();
            }
          }
        }
      }
      else {
        // The finalizer path leaves the helper and holder objects alone and touches only the thunk
        // pointers and the base.
        try {
          this.CleanupNative();
        }
        finally {
          base.Dispose(false);
        }
      }
    }
    #endregion

    // Nested Types
    #region Nested Types

    internal unsafe delegate void StatusNativeCallback(blq* p0, byw.d p1);
    internal unsafe delegate void AccountNativeCallback(blq* p0);
    #endregion


    // Properties

    private bool presenceEnabled;

    /// <summary>
    /// Whether the account carries the user's IM presence; the accounts list shows each change.
    /// </summary>
    public bool PresenceEnabled {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        return this.presenceEnabled;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set {
        this.presenceEnabled = value;
        // The notification fires even when the new value equals the old one.
        NotifyPropertyChanged("PresenceEnabled");
      }
    }

    /// <summary>
    /// Pairs a failure category with a numeric code; nothing here gives the code a meaning.
    /// </summary>
    public class FailureCause {
      // Methods
      #region Methods

      // Methods
      #region Constructors

      public FailureCause(FailureCause.Type t, uint code) {
        this.mType = t;
        this.mCode = code;
      }
      #endregion

      #endregion

      // Nested Types
      #region Nested Types

      public enum Type {
        SdkError = 10,
        SipError = 9,
        ResourceConflictError = 8,
        Credentials = 7,
        TlsCert = 6,
        AuthNotSupported = 5,
        ConnectionError = 4,
        ServerNotAvailable = 3,
        ServerNotFound = 2,
        InvalidSettings = 1,
        /// <summary>
        /// None = 0 is the value a zero-initialised mType holds.
        /// </summary>
        None = 0,
      }
      #endregion


      // Fields
      public Account.FailureCause.Type mType;
      public uint mCode;
    }

    public enum AccountProtocolEnum {
      Facebook = 3,
      Outlook = 2,
      XMPP = 1,
      SIP = 0,
    }
    /// <summary>
    /// Members are declared out of numeric order; the values run from Enabling 0 to Shutdown 5, so
    /// compare them by name.
    /// </summary>
    public enum StatusEnum {
      Disabled = 3,
      Shutdown = 5,
      Failed = 4,
      Disabling = 2,
      Enabled = 1,
      Enabling = 0,
    }
  }
}
