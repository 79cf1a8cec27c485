/*
 * Holds a native friend-data object and defines two nested enums with fixed numbers. DataSource
 * has DataSourceLocal as 0 and DataSourceGlobal as 1. FriendDataType numbers its fields from
 * FriendDataTypeUniqueId (0) up to FriendDataTypeOther (12). Because every member has an explicit
 * value, reordering the members changes nothing, but renumbering one does. Disposal follows the
 * dispose pattern: Dispose(true) runs the cleanup hook and then disposes the holder, while the
 * finalizer runs only the hook.
 */
using System;

namespace kudu
{
    /// <remarks />
    public class FriendData : IDisposable
    {
        /// <remarks />
        private readonly FriendDataNativeHolder native;

        /// <remarks />
        private void OnDispose()
        {
            // OnDispose delegates to OnFinalize, so both disposal paths share one cleanup body,
            // which is currently empty.
            OnFinalize();
        }

        /// <remarks />
        private void OnFinalize()
        {
        }

        /// <remarks />
        public enum DataSource
        {
            /// <remarks />
            DataSourceGlobal = 1,
            /// <remarks />
            DataSourceLocal = 0,
        };

        /// <remarks />
        public enum FriendDataType
        {
            /// <remarks />
            FriendDataTypeOther = 12,
            /// <remarks />
            FriendDataTypeJid = 11,
            /// <remarks />
            FriendDataTypeWeb = 10,
            /// <remarks />
            FriendDataTypeEmail = 9,
            /// <remarks />
            FriendDataTypeFaxNum = 8,
            /// <remarks />
            FriendDataTypeHomeNum = 7,
            /// <remarks />
            FriendDataTypeMobileNum = 6,
            /// <remarks />
            FriendDataTypeWorkNum = 5,
            /// <remarks />
            FriendDataTypeDisplayName = 4,
            /// <remarks />
            FriendDataTypeLastName = 3,
            /// <remarks />
            FriendDataTypeFirstName = 2,
            /// <remarks />
            FriendDataTypeModifiedDate = 1,
            /// <remarks />
            FriendDataTypeUniqueId = 0,
        };

        /// <remarks />
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // disposing is true only when the call comes from the public Dispose method; the
            // finalizer passes false.
            if (disposing)
            {
                try
                {
                    // Runs inside try, so the finally block disposes the native holder even when
                    // the hook throws.
                    this.OnDispose();
                }
                finally
                {
                    ((IDisposable)this.native).Dispose();
                }
            }
            else
            {
                // The finalize path skips the holder, which is a managed object that may already
                // have been finalized.
                this.OnFinalize();
            }
        }

        /// <remarks />
        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is suppressed, so the hook does not run twice
            // for this object.
            System.GC.SuppressFinalize(this);
        }

        /// <remarks />
        ~FriendData()
        {
            // Reached only when Dispose was never called.
            Dispose(false);
        }
    }
}
