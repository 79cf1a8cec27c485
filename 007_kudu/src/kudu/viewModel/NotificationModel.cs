/*
 * Holds a settable observable collection of notification message models, plus two stored callback
 * pointers, a FinalizeHelper and a native holder. Explicit Dispose passes both pointers to the
 * helper through ReleaseCallbacks, then runs AbstractModel's disposal, then disposes the holder
 * and finally the helper. The finalizer path runs the empty OnFinalize and then the base class's
 * finalize path.
 */
using System;
using System.Collections.ObjectModel;

namespace kudu.viewModel
{
    /// <remarks />
    public class NotificationModel : AbstractModel, INotificationModel
    {
        /// <remarks />
        private ObservableCollection<kudu.viewModel.NotificationMessageModel> messages;
        /// <remarks />
        private NotificationModel.FirstNativeCallback firstCallback;
        /// <remarks />
        private unsafe ex1* firstCallbackThunk;
        /// <remarks />
        private NotificationModel.SecondNativeCallback secondCallback;
        /// <remarks />
        private unsafe b29* secondCallbackThunk;
        /// <remarks />
        private readonly FinalizeHelper finalizeHelper;
        /// <remarks />
        private readonly NotificationModelNativeHolder native;

        /// <remarks />
        unsafe private void ReleaseCallbacks()
        {
            // Each pointer goes to its own helper method and its field is then nulled, so a second
            // call passes null instead of the same pointer.
            this.finalizeHelper.PostFinalize326(this.firstCallbackThunk);
            this.firstCallbackThunk = null;
            this.finalizeHelper.PostFinalize327(this.secondCallbackThunk);
            this.secondCallbackThunk = null;
        }

        /// <remarks />
        private void OnFinalize()
        {
        }

        /// <remarks />
        public ObservableCollection<kudu.viewModel.NotificationMessageModel> Messages
        {
            /// <remarks />
            get
            {
                // Returns the current collection, which is null until the setter assigns one.
                return this.messages;
            }
            /// <remarks />
            set
            {
                // Replaces the reference only; this setter accepts null and raises no
                // property-change notification.
                messages = value;
            }
        }

        /// <remarks />
        internal unsafe delegate void FirstNativeCallback(ur* p0);

        /// <remarks />
        internal unsafe delegate void SecondNativeCallback(ur* p0);

        /// <remarks />
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The callback pointers are handed over before the base class, the holder and
                    // the helper are disposed.
                    this.ReleaseCallbacks();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        // The holder and then the helper are disposed, each in a finally so that
                        // it is reached even if an earlier step throws.
                        try
                        {
                            ((IDisposable)this.native).Dispose();
                        }
                        finally
                        {
                            try
                            {
                                ((IDisposable)this.finalizeHelper).Dispose();
                            }
                            finally
                            {
                            }
                        }
                    }
                }
            }
            else
            {
                try
                {
                    this.OnFinalize();
                }
                finally
                {
                    // Runs in finally, so the base class gets its finalize call even if OnFinalize
                    // throws.
                    base.Dispose(false);
                }
            }
        }
    }
}
