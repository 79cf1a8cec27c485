/*
 * Observable collection of PresenceLocator wrappers backed by a native locator collection in mCol.
 * Clear is sent to the native side through Module1.cxqe. On dispose or finalization, the native
 * change handler goes to mFinalizeHelper and is then nulled.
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
    public class PresenceLocatorCollection : System.Collections.ObjectModel.ObservableCollection<PresenceLocator>, System.IDisposable
    {
        /// <summary>
        /// Native locator collection that ClearItems acts on; OnFinalize leaves it alone.
        /// </summary>
        private unsafe LocatorCollectionBase* mCol;
        /// <summary>
        /// Native change-handler handle; the one field OnFinalize releases.
        /// </summary>
        private unsafe std.LocatorCollectionHandle* mChangeHandler;
        private System.Collections.Generic.HashSet<IntPtr> mLocalUpdates;
        private readonly kudu.FinalizeHelper mFinalizeHelper;

        private void OnDispose()
        {
            OnFinalize();
        }

        private unsafe void OnFinalize()
        {
            mFinalizeHelper.PostFinalize004(mChangeHandler);
            mChangeHandler = null;
        }

        override protected unsafe void ClearItems()
        {
            // Clear() is routed here. base.ClearItems is not called, so the managed list is not
            // emptied by this method itself. KeepAlive holds the wrapper through the native call.
            Module1.cxqe(mCol);
            System.GC.KeepAlive(this);
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit dispose disposes mFinalizeHelper even if releasing the handler throws;
            // finalization only releases the handler.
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
