/*
 * Wraps a native settings block and its change-callback thunk, and holds four observable list
 * settings. NotifyAllSettingsChanged raises a change for every setting name at once. Dispose(true)
 * releases the thunk through the finalize helper, runs the base dispose, and then disposes the
 * native holder and finally the helper, each in a nested finally so later steps still run after a
 * throw. Dispose(false) releases only the thunk and calls the base.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
  public partial class SettingBlock : PropertyImplementation {
    // Methods
    #region Methods

    // Fields
    private SettingBlock.ChangedCallback changedCallback;
    /// <summary>
    /// Released and nulled by CleanupNative, so a null value means already released or never set.
    /// </summary>
    private unsafe cbj* changedCallbackThunk;
    private readonly FinalizeHelper finalizeHelper;
    private readonly SettingBlockNativeHolder settingBlockImpl;
    private ObservableCollection<string> stringListSetting;
    private ObservableCollection<bool> boolListSetting;
    private ObservableCollection<float> floatListSetting;
    private ObservableCollection<uint> longListSetting;

    // Methods
    #region Instance Methods

    private void CleanupManaged() {
      this.CleanupNative();
    }

    /// <summary>
    /// Safe on the finalizer path because it touches only the helper and the thunk pointer; the
    /// null checks cover a helper never set and a thunk already released.
    /// </summary>
    private unsafe void CleanupNative() {
      if (this.finalizeHelper != null && this.changedCallbackThunk != null) {
        this.finalizeHelper.PostFinalize371(this.changedCallbackThunk);
        this.changedCallbackThunk = null;
      }
    }
    /// <summary>
    /// Raises all eight names in one go, so bindings re-read every setting. The names are string
    /// literals, so renaming a property needs the matching string changed here.
    /// </summary>
    private void NotifyAllSettingsChanged() {
        NotifyPropertyChanged("StringSetting");
        NotifyPropertyChanged("BoolSetting");
        NotifyPropertyChanged("FloatSetting");
        NotifyPropertyChanged("LongSetting");
        NotifyPropertyChanged("StringListSetting");
        NotifyPropertyChanged("BoolListSetting");
        NotifyPropertyChanged("FloatListSetting");
        NotifyPropertyChanged("LongListSetting");
    }
    #endregion

    /// <summary>
    /// The helper is disposed last because CleanupManaged has just used it to release the thunk.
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
              ((IDisposable)this.settingBlockImpl).Dispose();
            }
            finally {
              ((IDisposable)this.finalizeHelper).Dispose();
            }
          }
        }
      }
      else {
        try {
          // The finalizer path skips both holder objects and touches only the thunk.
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

    internal delegate void ChangedCallback();
    #endregion


  }
}
