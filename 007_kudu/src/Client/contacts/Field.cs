/*
 * Wraps a native contact field held through a shared pointer, with property-change notification
 * and a view-state slot for data binding. OnFinalize hands the change handle and then the shared
 * pointer to mFinalizeHelper, nulling each one. On every read, is_default and type each wrap the
 * native field pointer from Module1.cxnx in a new indexer object. The indexers keep only that raw
 * pointer, not this wrapper, so they rely on this Field still holding its native object.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using msclr;
using System;

namespace Client.contacts
{
    public partial class Field : System.ComponentModel.INotifyPropertyChanged, IField, kudu.IHasViewState, System.IDisposable
    {
        /// <summary>
        /// Owned native shared pointer; null once OnFinalize has run, which the indexer properties
        /// do not check.
        /// </summary>
        private unsafe std.FieldSharedPtr* mNativePtr;
        private System.ComponentModel.PropertyChangedEventHandler mPropChanged;
        private object mViewState;
        /// <summary>
        /// Native change-notification handle; released before mNativePtr.
        /// </summary>
        private unsafe std.FieldChangedHandle* mNativePropChanged;
        private System.Collections.ObjectModel.ObservableCollection<Tag> mTags;
        private readonly kudu.FinalizeHelper mFinalizeHelper;


        private void OnDispose()
        {
            OnFinalize();
        }

        /// <summary>
        /// Releases the change handle first and the shared pointer second. Each field is cleared
        /// right after it is handed over.
        /// </summary>
        private unsafe void OnFinalize()
        {
            mFinalizeHelper.PostFinalize012(mNativePropChanged);
            mNativePropChanged = null;
            mFinalizeHelper.PostFinalize013(mNativePtr);
            mNativePtr = null;
        }

        /// <summary>
        /// Handlers are combined into mPropChanged; removing an unknown handler is a no-op.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                mPropChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(mPropChanged, value);
            }
            remove
            {
                mPropChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(mPropChanged, value);
            }
        }

        public unsafe Field.IsDefaultBoolIndexer is_default
        {
            get {
                    // A fresh indexer is created on each read from the native field pointer.
                    // KeepAlive holds this wrapper until the conversion call has returned.
                    var indexer = new Field.IsDefaultBoolIndexer(Module1.cxnx((std.FieldBase*)mNativePtr));
                    System.GC.KeepAlive(this);
                    var _return_value = indexer;
                    return _return_value;
                }
        }

        public unsafe Field.TypeBoolIndexer type
        {
            get {
                    // Uses the same native pointer as is_default; only the indexer type differs.
                    var indexer = new Field.TypeBoolIndexer(Module1.cxnx((std.FieldBase*)mNativePtr));
                    System.GC.KeepAlive(this);
                    var _return_value = indexer;
                    return _return_value;
                }
        }

        public virtual unsafe object ViewState
        {
            get {
                    var _return_value = mViewState;
                    return _return_value;
                }
            // Stored as is; this class attaches no meaning to the value.
            set {
                    mViewState = value;
                }
        }
        /// <summary>
        /// Copies the native shared pointer behind this object into the caller's storage.
        /// </summary>
        public virtual unsafe std.FieldSharedPtr* GetNativeRef(std.FieldSharedPtr* storage)
        {
            return Module1.CopySharedPtr(storage, mNativePtr);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit dispose releases native handles, then disposes mFinalizeHelper even if the
            // release throws; finalization only releases.
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                OnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        public partial class IsDefaultBoolIndexer
        {
            /// <summary>
            /// Raw pointer borrowed from the owning Field; this class neither copies nor releases
            /// it.
            /// </summary>
            private unsafe draretix.Field* mNative;

            public unsafe IsDefaultBoolIndexer(draretix.Field* native)
            {
                mNative = native;
            }
        }

        public partial class TypeBoolIndexer
        {
            /// <summary>
            /// Borrowed raw pointer, as in IsDefaultBoolIndexer; its lifetime is that of the owning
            /// Field's native object.
            /// </summary>
            private unsafe draretix.Field* mNative;

            public unsafe TypeBoolIndexer(draretix.Field* native)
            {
                mNative = native;
            }
        }
    }
}
