using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Subscribes to the workgroup (hunt group) the account belongs to; while the subscription is
    /// stopped or pending, RetrySubscriptionCommand can start it again.
    /// </summary>
    public class WorkgroupService : PropertyImplementation
    {
        private WorkgroupSubscriptionPendingDelegate mWorkgroupSubscriptionPending;
        private readonly RetrySubscription mRetrySubscriptionCommand;
        private bool mStarted;

        public WorkgroupService()
        {
            mRetrySubscriptionCommand = new RetrySubscription(this);
        }

        public event WorkgroupSubscriptionPendingDelegate WorkgroupSubscriptionPending
        {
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
        public void start()
        {
            if (mStarted)
            {
                return;
            }
            mStarted = true;
            mRetrySubscriptionCommand.RaiseCanExecuteChanged();
            raise_WorkgroupSubscriptionPending();
        }

        public void stop()
        {
            if (!mStarted)
            {
                return;
            }
            mStarted = false;
            mRetrySubscriptionCommand.RaiseCanExecuteChanged();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    mRetrySubscriptionCommand.Dispose();
                }
                finally
                {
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
