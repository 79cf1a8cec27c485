/*
 * Observable collection of Tag wrappers backed by a native tag collection in mCol. Clear is
 * forwarded to the native collection through Module1.cxra. Disposal hands the native change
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
    public class TagCollection : System.Collections.ObjectModel.ObservableCollection<Tag>, System.IDisposable
    {
        /// <summary>
        /// Native tag collection that ClearItems acts on; not released here.
        /// </summary>
        private unsafe TagCollectionBase* mCol;
        /// <summary>
        /// Change-handler handle, typed as a general collection-change handle; OnFinalize releases
        /// it.
        /// </summary>
        private unsafe std.CollectionChangeHandle* mChangeHandler;
        private System.Collections.Generic.HashSet<IntPtr> mLocalUpdates;
        private readonly kudu.FinalizeHelper mFinalizeHelper;

        private void OnDispose()
        {
            OnFinalize();
        }

        private unsafe void OnFinalize()
        {
            mFinalizeHelper.PostFinalize007(mChangeHandler);
            mChangeHandler = null;
        }

        override protected unsafe void ClearItems()
        {
            // Clear() ends here. base.ClearItems is not called, so managed items are not removed
            // by this method. KeepAlive holds the wrapper until the native call completes.
            Module1.cxra(mCol);
            System.GC.KeepAlive(this);
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // mFinalizeHelper is disposed in finally after releasing the handler; finalization
            // only releases.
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
