/*
 * Observable collection of Field wrappers backed by a native field collection in mCol. Clear is
 * forwarded to the native collection through Module1.cxqu. Disposal hands the native change
 * handler to mFinalizeHelper and nulls it.
 */
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using msclr;

namespace Client.contacts
{
    [System.Reflection.DefaultMember("Item")]
    public class FieldCollection : System.Collections.ObjectModel.ObservableCollection<Field>, System.IDisposable
    {
        /// <summary>
        /// Native collection that ClearItems acts on; not released by OnFinalize.
        /// </summary>
        private unsafe FieldCollectionBase* mCol;
        /// <summary>
        /// Native change-handler handle; OnFinalize releases it and sets it to null.
        /// </summary>
        private unsafe std.FieldCollectionHandle* mChangeHandler;
        private System.Collections.Generic.HashSet<IntPtr> mLocalUpdates;
        private readonly kudu.FinalizeHelper mFinalizeHelper;

        private void OnDispose()
        {
            OnFinalize();
        }

        private unsafe void OnFinalize()
        {
            mFinalizeHelper.PostFinalize005(mChangeHandler);
            mChangeHandler = null;
        }

        override protected unsafe void ClearItems()
        {
            // Clear() lands here. The native collection is asked to clear and base.ClearItems is
            // not called, so no managed item is removed in this method. KeepAlive holds the
            // wrapper until the native call returns.
            Module1.cxqu(mCol);
            System.GC.KeepAlive(this);
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // mFinalizeHelper is disposed even if releasing the handler throws; the finalizer path
            // only releases the handler.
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
    }
}
