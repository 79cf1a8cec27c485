/*
 * Observable collection of Entity wrappers backed by a native entity collection reached through
 * mCol. Clear is routed to the native collection through Module1.cxql instead of emptying the
 * managed list in place. Disposal hands the native change handler to mFinalizeHelper and nulls it.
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
    public class EntityCollection : System.Collections.ObjectModel.ObservableCollection<Entity>, System.IDisposable
    {
        /// <summary>
        /// Native collection that ClearItems acts on; OnFinalize does not release it.
        /// </summary>
        private unsafe EntityCollectionBase* mCol;
        /// <summary>
        /// Native change-handler handle; the only field OnFinalize releases.
        /// </summary>
        private unsafe std.EntityCollectionHandle* mChangeHandler;
        private System.Collections.Generic.HashSet<IntPtr> mLocalUpdates;
        private readonly kudu.FinalizeHelper mFinalizeHelper;

        private void OnDispose()
        {
            OnFinalize();
        }

        private unsafe void OnFinalize()
        {
            mFinalizeHelper.PostFinalize006(mChangeHandler);
            mChangeHandler = null;
        }

        override protected unsafe void ClearItems()
        {
            // Clear() arrives here. The request goes to the native collection and base.ClearItems
            // is not called, so this method removes no managed items itself. KeepAlive holds the
            // wrapper until the native call returns.
            Module1.cxql(mCol);
            System.GC.KeepAlive(this);
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit dispose releases the handler and then disposes mFinalizeHelper, even if the
            // release throws; the finalizer path only releases the handler.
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
