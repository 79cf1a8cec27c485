/*
 * Exposes progress, finish, failure and cancel events for one file transfer item, each paired with
 * property-change notices. Each private On... handler first calls NotifyPropertyChanged for the
 * property names it affects and then goes through its raise_ method, which invokes whatever
 * handlers the synchronized add and remove accessors have stored. The item's unmanaged state sits
 * in four pointer fields and in mNative. Dispose runs Cleanup first, which hands each pointer to
 * selfHelper and nulls it, and then disposes the base class, mNative and finally selfHelper, in
 * that fixed order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class FileTransferItem : PropertyImplementation
    {
        /// <summary>
        /// Public handler type for ProgressUpdated; the uint it receives is the value
        /// OnProgressUpdated was given, passed on unchanged.
        /// </summary>
        public delegate void ProgressUpdatedDelegate(uint value);

        public delegate void UpdateDelegate();

        /// <summary>
        /// These internal delegates mirror the public events with the same parameters. Each
        /// instance is kept in a field below, so the delegate object stays reachable for as long as
        /// this wrapper does.
        /// </summary>
        internal delegate void ProgressUpdatedCallback(uint value);

        internal delegate void CanceledCallback();

        internal delegate void FinishedCallback();

        internal delegate void FailedCallback();

        /// <summary>
        /// Backing handler lists for the four events. Each is null until the first handler is
        /// added, and becomes null again when Delegate.Remove takes out the last one.
        /// </summary>
        private FileTransferItem.ProgressUpdatedDelegate mProgressUpdated;
        private FileTransferItem.UpdateDelegate mFinished;
        private FileTransferItem.UpdateDelegate mFailed;
        private FileTransferItem.UpdateDelegate mCanceled;
        private FileTransferItem.ProgressUpdatedCallback progressUpdatedCallback;
        
        /// <summary>
        /// Cleanup passes each of the four unmanaged pointer fields to its own helper method and
        /// then sets it to null.
        /// </summary>
        private unsafe SurFileTransferItem* unmanagedPointer;
        private FileTransferItem.FinishedCallback finishedCallback;
        private unsafe SurUIFileTransferItem* unmanagedDLUPointer0;
        private FileTransferItem.FailedCallback failedCallback;
        private unsafe SurUIFileTransferItemDL* unmanagedDLUPointer1;
        
        private FileTransferItem.CanceledCallback canceledCallback;
        private unsafe SurUIFileTransferItemUL* unmanagedULUPointer;
        /// <summary>
        /// Receives the pointers in Cleanup and is disposed last, only when Dispose is called with
        /// disposing true.
        /// </summary>
        private readonly FinalizeHelper selfHelper;
        private readonly NativeFileTransferItem mNative;

        
        /// <summary>
        /// Each pointer is nulled straight after it is handed to the helper. A second call, for
        /// example Dispose followed by a finalizer pass, therefore passes null rather than the same
        /// pointer again.
        /// </summary>
        private unsafe void Cleanup()
        {
            selfHelper.PostFinalize408(unmanagedPointer);
            unmanagedPointer = null;
            selfHelper.PostFinalize409(unmanagedDLUPointer0);
            unmanagedDLUPointer0 = null;
            selfHelper.PostFinalize410(unmanagedULUPointer);
            unmanagedULUPointer = null;
            selfHelper.PostFinalize411(unmanagedDLUPointer1);
            unmanagedDLUPointer1 = null;
        }

        public event ProgressUpdatedDelegate ProgressUpdated
        {
            // Synchronized takes a lock on this instance, so concurrent add and remove calls
            // cannot overwrite each other's Combine or Remove result.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mProgressUpdated = (ProgressUpdatedDelegate)Delegate.Combine(this.mProgressUpdated, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.mProgressUpdated = (ProgressUpdatedDelegate)Delegate.Remove(this.mProgressUpdated, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_ProgressUpdated(uint value0)
        {
            // The field is copied to a local before the null check, so a remove on another thread
            // between the check and Invoke cannot leave a null delegate to call. Handlers run
            // synchronously on the caller's thread in subscription order.
            ProgressUpdatedDelegate progressUpdatedDelegate = mProgressUpdated;
            if (progressUpdatedDelegate != null)
            {
                progressUpdatedDelegate.Invoke(value0);
            }
        }

        public event UpdateDelegate Finished
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mFinished = (FileTransferItem.UpdateDelegate)Delegate.Combine(this.mFinished, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.mFinished = (FileTransferItem.UpdateDelegate)Delegate.Remove(this.mFinished, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_Finished()
        {
            FileTransferItem.UpdateDelegate updateDelegate = mFinished;
            if (updateDelegate != null)
            {
                updateDelegate.Invoke();
            }
        }

        public event UpdateDelegate Failed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mFailed = (FileTransferItem.UpdateDelegate)Delegate.Combine(this.mFailed, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.mFailed = (FileTransferItem.UpdateDelegate)Delegate.Remove(this.mFailed, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_Failed()
        {
            FileTransferItem.UpdateDelegate updateDelegate = mFailed;
            if (updateDelegate != null)
            {
                updateDelegate.Invoke();
            }
        }

        public event UpdateDelegate Canceled
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mCanceled = (FileTransferItem.UpdateDelegate)Delegate.Combine(this.mCanceled, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.mCanceled = (FileTransferItem.UpdateDelegate)Delegate.Remove(this.mCanceled, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_Canceled()
        {
            FileTransferItem.UpdateDelegate updateDelegate = mCanceled;
            if (updateDelegate != null)
            {
                updateDelegate.Invoke();
            }
        }

        /// <summary>
        /// Nothing is cached here: both ProgressInBytes and Progress are flagged as changed, then
        /// the same byte count goes to ProgressUpdated subscribers.
        /// </summary>
        private void OnProgressUpdated(uint progressInBytes)
        {
            // Property notices go out before the event, so binding listeners are told before event
            // handlers run.
            base.NotifyPropertyChanged("ProgressInBytes");
            base.NotifyPropertyChanged("Progress");
            this.raise_ProgressUpdated(progressInBytes);
        }

        /// <summary>
        /// Finished, Failed and Canceled each follow the same two steps: one notice for its Is...
        /// property, then the event.
        /// </summary>
        private void OnFinished()
        {
            base.NotifyPropertyChanged("IsFinished");
            this.raise_Finished();
        }

        private void OnFailed()
        {
            base.NotifyPropertyChanged("IsFailed");
            this.raise_Failed();
        }

        private void OnCanceled()
        {
            base.NotifyPropertyChanged("IsCanceled");
            this.raise_Canceled();
        }
        
        /// <summary>
        /// In the disposing branch each step sits in the finally block of the one before it. If
        /// Cleanup or base.Dispose throws, mNative and selfHelper are still disposed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Cleanup runs first, so the pointers reach the helper while both mNative and
                    // the helper are still undisposed.
                    Cleanup();
                }
                finally
                {
                    try
                    {
                        base.Dispose(disposing);
                    }
                    finally
                    {
                        try
                        {
                            mNative.Dispose();
                        }
                        finally
                        {
                            // The helper goes last, after every pointer has been passed to it.
                            selfHelper.Dispose();
                        }
                    }
                }
            }
            else
            {
                // On the finalizer path only Cleanup and the base class run. mNative and
                // selfHelper are managed objects that may already have been finalized, so they are
                // not touched.
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
