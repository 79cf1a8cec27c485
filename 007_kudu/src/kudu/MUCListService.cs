/*
 * Connects a native list-query service to .NET events. The constructor creates the native service,
 * wraps OnQueryComplete and OnQueryCancelled in delegates and passes each delegate to
 * ListenService, keeping both the delegate and the returned pointer in fields. Those two methods
 * raise QueryComplete and QueryCancelled for subscribers; ItemsReturned has its own raise method.
 * Cleanup hands each stored pointer to a FinalizeHelper and nulls the field; explicit Dispose then
 * disposes the native holder and the helper, in that order. QueryStatusEnum values have to match
 * the incoming status numbers, because OnQueryComplete converts them with a plain cast.
 */
using System;
using System.Collections.Generic;

namespace kudu
{
    /// <remarks />
    public class MUCListService : IDisposable
    {
        /// <remarks />
        public enum QueryStatusEnum
        {
            /// <remarks />
            OtherError = 5,
            /// <remarks />
            ServerError = 4,
            /// <remarks />
            NotSupported = 3,
            /// <remarks />
            NotFound = 2,
            /// <remarks />
            NotAuthorized = 1,
            /// <remarks />
            NoError = 0,
        };

        /// <remarks />
        public delegate void ItemsReturnedDelegate(System.Collections.Generic.List<kudu.MUCItem> items);

        /// <remarks />
        public delegate void QueryCancelledDelegate();

        /// <remarks />
        public delegate void QueryCompleteDelegate(kudu.MUCListService.QueryStatusEnum p0);

        /// <remarks />
        internal unsafe delegate void NativeItemsReturnedHandler(un* p0);

        /// <remarks />
        internal delegate void NativeQueryCancelledHandler();

        /// <remarks />
        internal delegate void NativeQueryCompleteHandler(azi.a p0);

        /// <remarks />
        private MUCListService.QueryCancelledDelegate queryCancelled;
        /// <remarks />
        private MUCListService.QueryCompleteDelegate queryComplete;
        /// <remarks />
        private MUCListService.ItemsReturnedDelegate itemsReturned;
        /// <remarks />
        private MUCListService.NativeItemsReturnedHandler itemsReturnedHandler;
        /// <remarks />
        private unsafe a8n* itemsReturnedThunk;
        /// <remarks />
        private MUCListService.NativeQueryCompleteHandler queryCompleteHandler;
        /// <remarks />
        private unsafe vy* queryCompleteThunk;
        /// <remarks />
        private MUCListService.NativeQueryCancelledHandler queryCancelledHandler;
        /// <remarks />
        private unsafe r2* queryCancelledThunk;
        /// <remarks />
        private readonly FinalizeHelper finalizeHelper;
        /// <remarks />
        private readonly MUCListServiceNativeHolder native;

        /// <summary>
        /// Order matters here: the helper and the native holder must exist before any delegate is
        /// passed to ListenService, which receives this.native.Native.
        /// </summary>
        internal unsafe MUCListService()
        {
            // The helper is created first so that OnFinalize can hand it pointers even if a later
            // step of the constructor throws; if it were null, the finalizer would throw.
            this.finalizeHelper = new FinalizeHelper();
            // Wraps the created native service in a holder; its Native value is what the
            // ListenService calls below receive.
            this.native = NativeObjectHolder.Hold<MUCListServiceNativeHolder>(Module1.CreateService());
            // Storing the delegate in a field keeps it reachable for as long as this object lives,
            // which matters if native code holds on to a pointer derived from it.
            this.queryCompleteHandler = new NativeQueryCompleteHandler(this.OnQueryComplete);
            // The returned pointer for the completion handler is kept so that OnFinalize can pass
            // it to the helper.
            this.queryCompleteThunk = Module1.ListenService<vy>(this.native.Native, this.queryCompleteHandler);
            this.queryCancelledHandler = new NativeQueryCancelledHandler(this.OnQueryCancelled);
            // The cancellation handler follows the same pattern, with its own field for the
            // delegate and one for the pointer.
            this.queryCancelledThunk = Module1.ListenService<r2>(this.native.Native, this.queryCancelledHandler);
        }

        /// <remarks />
        private void OnDispose()
        {
            // Explicit disposal runs the same pointer cleanup as finalization.
            OnFinalize();
        }

        /// <remarks />
        unsafe private void OnFinalize()
        {
            // Each stored pointer goes to its own PostFinalize method on the helper and the field
            // is then nulled. If OnFinalize runs again, for example after Dispose is called twice,
            // it passes null instead of the same pointer.
            this.finalizeHelper.PostFinalize328(this.itemsReturnedThunk);
            this.itemsReturnedThunk = null;
            this.finalizeHelper.PostFinalize329(this.queryCompleteThunk);
            this.queryCompleteThunk = null;
            this.finalizeHelper.PostFinalize330(this.queryCancelledThunk);
            this.queryCancelledThunk = null;
        }

        /// <remarks />
        public event MUCListService.QueryCancelledDelegate QueryCancelled
        {
            /// <remarks />
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Synchronized makes add and remove lock on the instance, so concurrent
                // subscribers do not overwrite each other's changes. Delegate.Combine with a null
                // field simply returns the new handler.
                queryCancelled = (MUCListService.QueryCancelledDelegate)System.Delegate.Combine(queryCancelled, value);
            }
            /// <remarks />
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last matching entry and returns null once the list is
                // empty, which is the case the raise method checks for.
                queryCancelled = (MUCListService.QueryCancelledDelegate)System.Delegate.Remove(queryCancelled, value);
            }
        }

        /// <remarks />
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_QueryCancelled()
        {
            // The field is copied to a local first, so a handler removed on another thread between
            // the null check and the call cannot cause a null reference.
            MUCListService.QueryCancelledDelegate handler = this.queryCancelled;
            if (handler != null)
            {
                // Handlers run synchronously on the calling thread in the order they were added;
                // if one throws, the handlers after it do not run.
                handler.Invoke();
            }
        }

        /// <remarks />
        public event MUCListService.QueryCompleteDelegate QueryComplete
        {
            /// <remarks />
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Uses the same locked add and remove scheme as QueryCancelled.
                queryComplete = (MUCListService.QueryCompleteDelegate)System.Delegate.Combine(queryComplete, value);
            }
            /// <remarks />
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                queryComplete = (MUCListService.QueryCompleteDelegate)System.Delegate.Remove(queryComplete, value);
            }
        }

        /// <remarks />
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_QueryComplete(MUCListService.QueryStatusEnum value0)
        {
            // Takes a snapshot and then checks it, as raise_QueryCancelled does.
            MUCListService.QueryCompleteDelegate handler = this.queryComplete;
            if (handler != null)
            {
                handler.Invoke(value0);
            }
        }

        /// <remarks />
        public event MUCListService.ItemsReturnedDelegate ItemsReturned
        {
            /// <remarks />
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Uses the same locked add and remove scheme as the other two events.
                itemsReturned = (MUCListService.ItemsReturnedDelegate)System.Delegate.Combine(itemsReturned, value);
            }
            /// <remarks />
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                itemsReturned = (MUCListService.ItemsReturnedDelegate)System.Delegate.Remove(itemsReturned, value);
            }
        }

        /// <remarks />
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ItemsReturned(System.Collections.Generic.List<kudu.MUCItem> value0)
        {
            // Subscribers receive the list object itself, so any changes they make to it are
            // visible to the code that raised the event.
            MUCListService.ItemsReturnedDelegate handler = this.itemsReturned;
            if (handler != null)
            {
                handler.Invoke(value0);
            }
        }

        /// <remarks />
        private void OnQueryComplete(azi.a status)
        {
            // The status is cast straight to QueryStatusEnum by its number, so a value of 2
            // arrives as NotFound. A number outside 0 to 5 still casts and reaches handlers as an
            // unnamed enum value.
            raise_QueryComplete((kudu.MUCListService.QueryStatusEnum)status);
        }

        /// <remarks />
        private void OnQueryCancelled()
        {
            // This method is passed to ListenService in the constructor; it raises QueryCancelled,
            // which does nothing when nobody has subscribed.
            raise_QueryCancelled();
        }

        /// <remarks />
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // On the explicit path the pointers are released first, then the native holder, then
            // the helper. The nested finally blocks make each later step run even if an earlier
            // one throws.
            if (disposing)
            {
                try
                {
                    this.OnDispose();
                }
                finally
                {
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
            else
            {
                // The finalizer path still passes the pointers to the helper but disposes neither
                // the holder nor the helper.
                this.OnFinalize();
            }
        }

        /// <remarks />
        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from running OnFinalize again after an explicit disposal.
            System.GC.SuppressFinalize(this);
        }

        /// <remarks />
        ~MUCListService()
        {
            // Reached only when Dispose was never called.
            Dispose(false);
        }
    }
}
