using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Client.contacts;
using kudu.viewModel;

namespace Client.contacts
{
    /// <summary>
    /// Observable collection of <see cref="kudu.viewModel.LicenseKeyModel"/> kept in step with a native collection.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class NativeLicenseKeyCollection : System.Collections.ObjectModel.ObservableCollection<kudu.viewModel.LicenseKeyModel>, System.IDisposable
    {
        /// <summary>
        /// Pointer to the native collection.
        /// </summary>
        private unsafe NativeCollectionStorage* mCol;
        /// <summary>
        /// Pointer to the native change handler.
        /// </summary>
        private unsafe std.NativeLicenseChangeHandler* mChangeHandler;
        /// <summary>
        /// Updates that originated locally.
        /// </summary>
        private System.Collections.Generic.HashSet<IntPtr> mLocalUpdates;
        /// <summary>
        /// Releases the native change handler.
        /// </summary>
        private readonly kudu.FinalizeHelper mFinalizeHelper;
        /// <summary>
        /// Finalize the <see cref="NativeLicenseKeyCollection"/> to destroy it.
        /// </summary>
        ~NativeLicenseKeyCollection()
        {
            // The finalizer releases only the change handler through FinalizeHelper; mCol is not
            // freed here.
            ReleaseAll();
        }
        /// <summary>
        /// Finalize the <see cref="NativeLicenseKeyCollection"/> to destroy it.
        /// </summary>
        private void ReleaseAll()
        {
            ReleaseNative();
        }
    
        /// <summary>
        /// Finalize the <see cref="NativeLicenseKeyCollection"/> to destroy it.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            // This releases mChangeHandler, not mCol, on both dispose paths.
            mFinalizeHelper.PostFinalize180(mChangeHandler);
        }
        #region Protected Methods
        /// <summary>
        /// The native list reports a change: views bound to this list are told to read it again.
        /// </summary>
        internal unsafe void onCollectionChanged(std.LicenseKeyChangeSet* itms)
        {
            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Clears the items of the native collection.
        /// </summary>
        protected override unsafe void ClearItems()
        {
            // Clearing goes straight to the native collection; the base ClearItems is not called
            // here.
            Module1.ClearCollection(mCol);
            // KeepAlive stops the GC from finalizing this object, and so releasing the handler,
            // while the native clear is still using mCol.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Dispose this <see cref="NativeLicenseKeyCollection"/>.
        /// </summary>
        /// <param name="dispose">
        /// When this is set, managed resources will be disposed (in addition to unmanaged resources).
        /// </param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool dispose)
        {
            // The helper is disposed only on the explicit path; the finalizer leaves it alone.
            if (dispose)
            {
                try
                {
                    ReleaseAll();
                }
                finally
                {
                    // This is a finally, so the helper is disposed even if the release throws.
                    this.mFinalizeHelper.Dispose();
                }
            }
            else
            {
                ReleaseNative();
            }
        }
    
    
        #endregion
    
    
            #region Public Methods
            /// <summary>
            /// Releases all resources used by this <see cref="NativeLicenseKeyCollection"/>.
            /// </summary>
            public void Dispose()
            {
                // Finalization is suppressed only after Dispose(true) returns normally.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
    
    }
}
