/*
 * Tracks one file transfer request: it keeps the latest total progress and state in fields, raises
 * TotalProgressUpdated and StateChanged, and sends property-change notices for TotalProgress and
 * State. Both private handlers assign their field before telling anyone, so the field already
 * holds the new value when listeners run. Cleanup hands the two unmanaged pointers to
 * mFinalizeHelper and nulls them. Dispose runs Cleanup first, then disposes the base class,
 * mNative and the helper in that order.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class FileTransferRequest : PropertyImplementation
    {
        /// <summary>
        /// The numbers matter: OnStateChanged converts the native state with a plain cast. Native
        /// value 3, for example, becomes Streaming. default(StateEnum) is None.
        /// </summary>
        public enum StateEnum
        {
            Failed = 6,
            Cancelled = 5,
            Finished = 4,
            Streaming = 3,
            Accepting = 2,
            Negotiating = 1,
            None = 0
        }

        public delegate void TotalProgressUpdatedDelegate(uint value);

        public delegate void StateChangedDelegate(FileTransferRequest.StateEnum value);

        /// <summary>
        /// Carries the native state type; OnStateChanged casts it to StateEnum.
        /// </summary>
        internal delegate void StateChangedCallback(SurFileTransferRequest.State value);

        internal delegate void TotalProgressUpdatedCallback(uint value);

        private TotalProgressUpdatedDelegate mTotalProgressUpdated;
        private StateChangedDelegate mStateChanged;
        /// <summary>
        /// Kept in fields so the callback delegates stay reachable for the object's lifetime.
        /// </summary>
        private FileTransferRequest.TotalProgressUpdatedCallback totalProgressUpdatedCallback;
        private unsafe SurUIFileTransferRequest* unmanagedPointer;
        private FileTransferRequest.StateChangedCallback stateChangedCallback;
        private unsafe SurUIFileTransferRequestState* unmanagedStateChangedPointer;
        private readonly FinalizeHelper mFinalizeHelper;
        private readonly NativeFileTransferRequest mNative;

        private Collection<FileTransferItem> _files;

        private unsafe void Cleanup()
        {
            mFinalizeHelper.PostFinalize412(unmanagedPointer);
            unmanagedPointer = null;
            mFinalizeHelper.PostFinalize413(unmanagedStateChangedPointer);
            unmanagedStateChangedPointer = null;
        }

        public event TotalProgressUpdatedDelegate TotalProgressUpdated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mTotalProgressUpdated = (FileTransferRequest.TotalProgressUpdatedDelegate)Delegate.Combine(this.mTotalProgressUpdated, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.mTotalProgressUpdated = (FileTransferRequest.TotalProgressUpdatedDelegate)Delegate.Remove(this.mTotalProgressUpdated, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_TotalProgressUpdated(uint value0)
        {
            FileTransferRequest.TotalProgressUpdatedDelegate totalProgressUpdatedDelegate = mTotalProgressUpdated;
            if (totalProgressUpdatedDelegate != null)
            {
                totalProgressUpdatedDelegate.Invoke(value0);
            }
        }

        public event FileTransferRequest.StateChangedDelegate StateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mStateChanged = (FileTransferRequest.StateChangedDelegate)Delegate.Combine(this.mStateChanged, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mStateChanged = (FileTransferRequest.StateChangedDelegate)Delegate.Remove(this.mStateChanged, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_StateChanged(StateEnum value0)
        {
            FileTransferRequest.StateChangedDelegate stateChangedDelegate = mStateChanged;
            if (stateChangedDelegate != null)
            {
                stateChangedDelegate.Invoke(value0);
            }
        }

        /// <summary>
        /// The new total is stored first, then TotalProgress is flagged, then the event gets the
        /// same value.
        /// </summary>
        private void OnTotalProgressUpdated(uint value)
        {
            mTotalProgress = value;
            NotifyPropertyChanged("TotalProgress");
            this.raise_TotalProgressUpdated(value);
        }

        /// <summary>
        /// The cast keeps the integer value. A native state number outside 0 to 6 would give a
        /// StateEnum value with no name.
        /// </summary>
        private void OnStateChanged(SurFileTransferRequest.State state)
        {
            mState = (FileTransferRequest.StateEnum)state;
            // Here the event comes before the State notice, the reverse of OnTotalProgressUpdated.
            // mState is already set, so both kinds of listener see the new state.
            raise_StateChanged((FileTransferRequest.StateEnum)state);
            NotifyPropertyChanged("State");
        }

        /// <summary>
        /// The nested finally blocks make base.Dispose, mNative.Dispose and mFinalizeHelper.Dispose
        /// each run even if an earlier step throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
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
                            mFinalizeHelper.Dispose();
                        }
                    }
                }
            }
            else
            {
                // The finalizer path runs only Cleanup and the base class and leaves the managed
                // mNative and helper alone.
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
