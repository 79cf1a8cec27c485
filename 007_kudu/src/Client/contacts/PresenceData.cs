/*
 * Wraps native presence data held through a shared pointer and raises property-change
 * notifications for binding. It also defines the status and subscription-state enumerations.
 * Disposal or finalization hands the change handle and then the shared pointer to mFinalizeHelper
 * and nulls each field.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using msclr;
using System;
using System.Collections.Generic;
using System.Windows.Markup;

namespace Client.contacts
{
    public class PresenceData : System.ComponentModel.INotifyPropertyChanged, IPresenceData, System.IDisposable
    {
        /// <summary>
        /// Owned native shared pointer; GetNativeRef copies it out, and it is null after
        /// OnFinalize.
        /// </summary>
        private unsafe std.PresenceSharedPtr* mNativePtr;
        private System.ComponentModel.PropertyChangedEventHandler mPropChanged;
        /// <summary>
        /// Native change-notification handle; released before mNativePtr.
        /// </summary>
        private unsafe std.PresenceChangedHandle* mNativePropChanged;
        private readonly kudu.FinalizeHelper mFinalizeHelper;

        private void OnDispose()
        {
            OnFinalize();
        }

        private unsafe void OnFinalize()
        {
            // Order matters here: the change handle goes before the pointer it relates to, and
            // each field is cleared right after hand-off.
            mFinalizeHelper.PostFinalize014(mNativePropChanged);
            mNativePropChanged = null;
            mFinalizeHelper.PostFinalize015(mNativePtr);
            mNativePtr = null;
        }

        /// <summary>
        /// Handlers accumulate in mPropChanged through Delegate.Combine; Delegate.Remove drops one
        /// matching handler.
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
        /// <summary>
        /// Copies the native shared pointer behind this object into the caller's storage.
        /// </summary>
        public virtual unsafe std.PresenceSharedPtr* GetNativeRef(std.PresenceSharedPtr* storage)
        {
            return Module1.CopySharedPtr(storage, mNativePtr);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit dispose also disposes mFinalizeHelper, inside finally so it runs even if
            // releasing the handles throws.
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

        /// <summary>
        /// Each value is a distinct power of two, so statuses can be OR-ed together. For example,
        /// Busy | OnThePhone is 2 + 16 = 18. None is 256, not zero, so a zero value names no
        /// status.
        /// </summary>
        public enum StatusEnum : int
        {
            Available = 1,
            Busy = 2,
            Away = 4,
            Idle = 8,
            OnThePhone = 16,
            NotAvailableForCalls = 32,
            DoNotDisturb = 64,
            Offline = 128,
            None = 256,
            Lunch = 512,
            Vacation = 1024,
            BeRightBack = 2048,
            OffWork = 4096,
            InConferenceCall = 8192,
            InMeeting = 16384,
        }

        /// <summary>
        /// Sequential values; NotSubscribed is 0, so it is the default for an unset value of this
        /// type.
        /// </summary>
        public enum SubscriptionStateEnum : int
        {
            NotSubscribed = 0,
            Pending = 1,
            Active = 2,
            Failed = 3,
        }

    }
}
