/*
 * Represents one workgroup member backed by a native endpoint it owns, with its address and a list
 * of its calls. The constructor reads the member once to build its address and subscription state.
 * Refresh later rebuilds the call list from the call ids the engine reports and raises a
 * subscription change. The list is exposed read-only, so only this class changes it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
namespace kudu
{
    public partial class WorkgroupEndpoint : PropertyImplementation, IEquatable<WorkgroupEndpoint>
    {
        /// <summary>
        /// The numbers, not the listing order, are the values; for example, 3 is Active.
        /// </summary>
        public enum SubscriptionStatusEnum
        {
            Terminated = 4,
            Active = 3,
            Pending = 2,
            Offline = 1,
            NotSubscribed = 0
        }
        private readonly WorkgroupEndpointNativeHolder nativeEndpoint;
        /// <summary>
        /// The member the native endpoint stands for, which the endpoint owns from now on: its
        /// address, its subscription state and its calls.
        /// </summary>
        internal unsafe WorkgroupEndpoint(void* native)
        {
            this.nativeEndpoint = NativeObjectHolder.Hold<WorkgroupEndpointNativeHolder>(native);
            this.calls = new ObservableCollection<WorkgroupCall>();
            this.readOnlyCalls = new ReadOnlyObservableCollection<WorkgroupCall>(this.calls);
            string address;
            string name;
            System.Collections.Generic.List<int> callIds;
            Module1.GetWorkgroupMember(native, out address, out name, out callIds);
            // The member's name and address become a CallableAddress of URI type. It is built
            // once, and Refresh does not rebuild it.
            this.address = new CallableAddress(Module1.CreateCallableAddress(name, address, (int)AddressTypeEnum.UriAddress, false, 0));
            // Subscription state is read during construction, so it is set before the first
            // Refresh.
            this.ReadSubscriptionStatus();
        }
        /// <summary>
        /// Reads the subscription state and the calls again, as the engine now reports them.
        /// </summary>
        internal unsafe void Refresh()
        {
            string address;
            string name;
            System.Collections.Generic.List<int> callIds;
            Module1.GetWorkgroupMember(this.nativeEndpoint.Native, out address, out name, out callIds);
            // Old calls are disposed before the list is cleared, so each native call is released
            // as its wrapper leaves the list.
            foreach (WorkgroupCall call in this.calls)
            {
                ((IDisposable)call).Dispose();
            }
            this.calls.Clear();
            // Creates one new call per reported id, in the reported order; for example, ids 7 and
            // 9 give two calls, both carrying this endpoint's address. Observers see a reset
            // followed by one add per call.
            foreach (int id in callIds)
            {
                this.calls.Add(new WorkgroupCall(Module1.NewWorkgroupCall(id), this.address));
            }
            this.RaiseSubscriptionChanged();
        }
        /// <summary>
        /// The native endpoint is released after the base disposal, in a finally, so it still
        /// happens if the base throws. The finalizer path releases nothing of its own.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Cleanup();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        ((IDisposable)this.nativeEndpoint).Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    this.ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        private void Cleanup()
        {
        }
        private void ReleaseNative()
        {
        }
        private ObservableCollection<WorkgroupCall> calls;
        private ReadOnlyObservableCollection<WorkgroupCall> readOnlyCalls;
        /// <summary>
        /// A live read-only view over the calls, so Refresh's changes appear here together with
        /// their collection events.
        /// </summary>
        public virtual ReadOnlyObservableCollection<WorkgroupCall> Calls
        {
            get
            {
                return this.readOnlyCalls;
            }
        }
        private CallableAddress address;
        public CallableAddress Addr
        {
            get
            {
                return this.address;
            }
        }
        /// <summary>
        /// Reads the state again before notifying, so handlers of the change see the new
        /// subscription status.
        /// </summary>
        internal void RaiseSubscriptionChanged()
        {
            this.ReadSubscriptionStatus();
            NotifyPropertyChanged("SubscriptionStatus");
        }
    }
}
