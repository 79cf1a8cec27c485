/*
 * Subscribes to the workgroup (hunt group) through a native service and mirrors its members as
 * WorkgroupEndpoint objects in an observable list. The constructor registers OnMembersChanged with
 * the native service, and each callback appends any new members and refreshes them all. start and
 * stop toggle mStarted, which is the only state RetrySubscription reads, so each toggle is
 * followed by RaiseCanExecuteChanged to keep the command's enabled state current. Dispose
 * deregisters the callback first and, on the explicit path, releases the endpoints before the
 * native service.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Subscribes to the workgroup (hunt group) the account belongs to; while the subscription is
    /// stopped or pending, RetrySubscriptionCommand can start it again. Once started it holds the
    /// members the engine reports, with their calls.
    /// </summary>
    public class WorkgroupService : PropertyImplementation
    {
        private WorkgroupSubscriptionPendingDelegate mWorkgroupSubscriptionPending;
        private readonly RetrySubscription mRetrySubscriptionCommand;
        /// <summary>
        /// True between start and stop; it guards both against repeats and is the value the retry
        /// command's CanExecute negates.
        /// </summary>
        private bool mStarted;

        internal delegate void MembersChangedCallback();

        private readonly NativeObjectHolder mNative;
        private readonly MembersChangedCallback mMembersChangedCallback;
        /// <summary>
        /// Registration handle returned by ListenService; Dispose passes it to Module1.delete and
        /// sets it to null.
        /// </summary>
        private unsafe byte* mMembersChangedNative;
        private readonly ObservableCollection<WorkgroupEndpoint> mEndpoints = new ObservableCollection<WorkgroupEndpoint>();
        private readonly ReadOnlyObservableCollection<WorkgroupEndpoint> mReadOnlyEndpoints;

        public unsafe WorkgroupService()
        {
            mRetrySubscriptionCommand = new RetrySubscription(this);
            mNative = NativeObjectHolder.Hold<NativeWorkgroupService>(Module1.CreateService());
            // The delegate is stored in a field so it stays reachable for as long as the service
            // that registered it.
            mMembersChangedCallback = new MembersChangedCallback(OnMembersChanged);
            mMembersChangedNative = Module1.ListenService<byte>(mNative.Native, mMembersChangedCallback);
            mReadOnlyEndpoints = new ReadOnlyObservableCollection<WorkgroupEndpoint>(mEndpoints);
        }

        /// <summary>
        /// The members of the workgroup, in the order the engine reported them.
        /// </summary>
        public ReadOnlyObservableCollection<WorkgroupEndpoint> Endpoints
        {
            get
            {
                return mReadOnlyEndpoints;
            }
        }

        /// <summary>
        /// The engine reported members or calls: the new members join the list, and each member
        /// reads its state and calls again.
        /// </summary>
        private unsafe void OnMembersChanged()
        {
            // The count is read from the engine on every pass and the loop starts at the current
            // list size, so only new indexes are appended and existing endpoints keep their
            // identity. With 3 held and 5 reported, indexes 3 and 4 are added. A smaller count
            // removes nothing.
            for (int index = mEndpoints.Count; index < Module1.WorkgroupMemberCount(mNative.Native); index++)
            {
                mEndpoints.Add(new WorkgroupEndpoint(Module1.NewWorkgroupEndpoint(index)));
            }
            // All endpoints, old and new, re-read their state, because a change can concern
            // existing members' calls.
            foreach (WorkgroupEndpoint endpoint in mEndpoints)
            {
                endpoint.Refresh();
            }
        }

        public event WorkgroupSubscriptionPendingDelegate WorkgroupSubscriptionPending
        {
            // Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
            // combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mWorkgroupSubscriptionPending = (WorkgroupSubscriptionPendingDelegate)Delegate.Combine(mWorkgroupSubscriptionPending, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mWorkgroupSubscriptionPending = (WorkgroupSubscriptionPendingDelegate)Delegate.Remove(mWorkgroupSubscriptionPending, value);
            }
        }

        [SpecialName]
        protected void raise_WorkgroupSubscriptionPending()
        {
            // Copying to a local means a handler removed on another thread between the null check
            // and the call cannot cause a null call.
            WorkgroupSubscriptionPendingDelegate handler = mWorkgroupSubscriptionPending;
            if (handler != null)
            {
                handler();
            }
        }

        public BasicCommand RetrySubscriptionCommand
        {
            get
            {
                return mRetrySubscriptionCommand;
            }
        }

        /// <summary>
        /// Starting twice does nothing; the retry command is disabled while started.
        /// </summary>
        public unsafe void start()
        {
            if (mStarted)
            {
                return;
            }
            // The flag is set before RaiseCanExecuteChanged so listeners that query CanExecute
            // already see false.
            mStarted = true;
            Module1.SubscribeWorkgroup(mNative.Native);
            mRetrySubscriptionCommand.RaiseCanExecuteChanged();
            // Only start raises the pending event; stop does not.
            raise_WorkgroupSubscriptionPending();
        }

        public unsafe void stop()
        {
            if (!mStarted)
            {
                return;
            }
            // Cleared before the notification so the retry command reports itself enabled again.
            mStarted = false;
            Module1.UnsubscribeWorkgroup(mNative.Native);
            mRetrySubscriptionCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The callback is deregistered on both paths; the members and the native service are
        /// released only on the explicit one.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            byte* registration = mMembersChangedNative;
            // The field is cleared before delete so it no longer refers to the released
            // registration.
            mMembersChangedNative = null;
            Module1.delete(registration, 0u);
            if (disposing)
            {
                try
                {
                    mRetrySubscriptionCommand.Dispose();
                    // Endpoints are disposed while the native service they came from is still
                    // held; it is released after them.
                    foreach (WorkgroupEndpoint endpoint in mEndpoints)
                    {
                        ((IDisposable)endpoint).Dispose();
                    }
                    Module1.UnsubscribeWorkgroup(mNative.Native);
                    mNative.Dispose();
                }
                finally
                {
                    // In finally so the base disposal runs even if releasing an endpoint or the
                    // native service throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Enabled while the subscription is stopped; executing it starts the subscription again.
        /// </summary>
        private sealed class RetrySubscription : BasicCommand
        {
            private readonly WorkgroupService mService;
            private EventHandler mCanExecuteChanged;

            public RetrySubscription(WorkgroupService service)
            {
                mService = service;
            }

            public override event EventHandler CanExecuteChanged
            {
                add
                {
                    mCanExecuteChanged = (EventHandler)Delegate.Combine(mCanExecuteChanged, value);
                }
                remove
                {
                    mCanExecuteChanged = (EventHandler)Delegate.Remove(mCanExecuteChanged, value);
                }
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public override bool CanExecute()
            {
                // Reads the outer class's private flag directly, so the command is enabled exactly
                // while the subscription is stopped.
                return !mService.mStarted;
            }

            public override bool CanExecuteAsProperty
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    return CanExecute();
                }
            }

            public override void Execute()
            {
                // Checked again so executing while already started does nothing even if a caller
                // ignores CanExecute.
                if (CanExecute())
                {
                    mService.start();
                }
            }

            internal void RaiseCanExecuteChanged()
            {
                EventHandler handler = mCanExecuteChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
    }
}
