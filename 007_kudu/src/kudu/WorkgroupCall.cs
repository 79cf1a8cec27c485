/*
 * Represents one call on a workgroup member, backed by a native call it owns through a holder.
 * Nothing from the call is cached: each property asks the native side for all four fields and
 * returns one, so two reads may reflect different moments. RaiseCallChanged tells bound views to
 * read the properties again. Disposal releases the native call after the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace kudu
{
    public class WorkgroupCall : PropertyImplementation
    {
        /// <summary>
        /// A native status outside 0 to 4 casts to an unnamed enum value rather than failing.
        /// </summary>
        public enum CallStatusEnum
        {
            Ringing = 1,
            Invalid = 4,
            Established = 3,
            Dialing = 2,
            Idle = 0
        }
        public enum CallTypeEnum
        {
            None = 0,
            Outgoing = 2,
            Incoming = 1
        }
        private readonly WorkgroupCallNativeHolder nativeCall;
        /// <summary>
        /// The call the native call stands for, on the member with the address given; the call
        /// owns the native call from now on.
        /// </summary>
        internal unsafe WorkgroupCall(void* native, CallableAddress endpointAddress)
        {
            this.nativeCall = NativeObjectHolder.Hold<WorkgroupCallNativeHolder>(native);
            this.endpointAddress = endpointAddress;
        }
        /// <summary>
        /// Every getter makes the same native call and discards three of its outputs. For example,
        /// a native status of 3 and type of 1 read as Established and Incoming.
        /// </summary>
        public unsafe CallStatusEnum CallStatus
        {
            get
            {
                string remoteAddress, remoteName;
                int status, type;
                Module1.GetWorkgroupCall(this.nativeCall.Native, out remoteAddress, out remoteName, out status, out type);
                return (CallStatusEnum)status;
            }
        }
        public unsafe CallTypeEnum CallType
        {
            get
            {
                string remoteAddress, remoteName;
                int status, type;
                Module1.GetWorkgroupCall(this.nativeCall.Native, out remoteAddress, out remoteName, out status, out type);
                return (CallTypeEnum)type;
            }
        }
        public unsafe string RemoteName
        {
            get
            {
                string remoteAddress, remoteName;
                int status, type;
                Module1.GetWorkgroupCall(this.nativeCall.Native, out remoteAddress, out remoteName, out status, out type);
                return remoteName;
            }
        }
        public unsafe string RemoteAddress
        {
            get
            {
                string remoteAddress, remoteName;
                int status, type;
                Module1.GetWorkgroupCall(this.nativeCall.Native, out remoteAddress, out remoteName, out status, out type);
                return remoteAddress;
            }
        }
        /// <summary>
        /// Base disposal runs before the native call is released, and the release sits in a
        /// finally, so it still happens if the base throws. Finalization releases nothing here,
        /// because ReleaseNative is empty.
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
                        ((IDisposable)this.nativeCall).Dispose();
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
        private CallableAddress endpointAddress;
        /// <summary>
        /// Set once by the constructor. The endpoint passes its own address, so all calls of one
        /// member share it.
        /// </summary>
        public CallableAddress EndpointAddr
        {
            get
            {
                return this.endpointAddress;
            }
        }
        /// <summary>
        /// Raises a change for each listed name, including those whose values come from native
        /// code, so views fetch them again. It compares nothing, so every call notifies all six
        /// names.
        /// </summary>
        internal void RaiseCallChanged()
        {
            NotifyPropertyChanged("IsPending");
            NotifyPropertyChanged("CallStatus");
            NotifyPropertyChanged("CallType");
            NotifyPropertyChanged("RemoteName");
            NotifyPropertyChanged("RemoteAddress");
            NotifyPropertyChanged("EndpointAddr");
        }
    }
}
