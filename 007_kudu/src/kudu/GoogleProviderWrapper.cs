/*
 * Exposes a native Google provider to managed code through two disposable layers and a set of
 * request events. GoogleProviderHandle keeps a reference-counted native pointer and turns it into
 * a GoogleProviderWrapper native pointer on member selection. On release it hands that pointer to
 * FinalizeHelper.PostFinalize043. GoogleProviderWrapper owns a handle and raises thirteen public
 * request events, each through a protected raise_ method that invokes the current subscribers; of
 * these, only start and stop have private on* forwarders. It also keeps a delegate field paired
 * with a pointer field for each request kind. std.NativeRefCounted releases such a pointer through
 * Module1.cyjg.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using std;
using NativeInterop;


namespace kudu
{
    /// <summary>
    /// Owns one NativeRefCounted pointer and the FinalizeHelper that receives it on release.
    /// </summary>
    internal class GoogleProviderHandle : IDisposable
    {

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Disposing path releases the pointer, then disposes the helper in finally so the
            // helper goes even if the release throws.
            if (disposing)
            {
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                // Non-disposing path touches only the pointer and leaves the helper, another
                // managed object, alone.
                ReleaseNativeResources();
            }
        }

        [SpecialName]
        public static unsafe GoogleProvider.GoogleProviderWrapper* op_MemberSelection(GoogleProviderHandle e)
        {
            // Reinterprets the stored pointer as NativeContactHandle* and returns what
            // Module1.cyji gives back for it; once released, the field is null.
            return Module1.cyji((NativeContactHandle*)e.mSharedPtr);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void DisposeManagedResources()
        {
            ReleaseNativeResources();
        }

        private unsafe void ReleaseNativeResources()
        {
            // The null check makes repeated release harmless: a second Dispose finds null and
            // skips PostFinalize043.
            if (mSharedPtr != null)
            {
                mFinalizeHelper.PostFinalize043(mSharedPtr);
                // Clearing the field is what arms that check.
                mSharedPtr = null;
            }
        }

        private unsafe NativeRefCounted* mSharedPtr;
        private readonly FinalizeHelper mFinalizeHelper;
    }

    /// <summary>
    /// Managed side of the native provider: owns a GoogleProviderHandle and raises events for
    /// provider and contact requests.
    /// </summary>
    public class GoogleProviderWrapper : IDisposable
    {

        /// <summary>
        /// States are numbered from 0: NONE is 0, STOPPED is 4, and the five FAILED_ values run
        /// from 5 to 9, so any value of 5 or more is a failure state.
        /// </summary>
        public enum ProviderState
        {
            NONE,
            STARTING,
            STARTED,
            STOPPING,
            STOPPED,
            FAILED_GOOGLE_CLIENT_START_UP_TIMEOUT,
            FAILED_GOOGLE_CLIENT_AUTHENTICATION_ERR,
            FAILED_GOOGLE_CLIENT_NOT_FOUND,
            FAILED_GOOGLE_CLIENT_NOT_IN_UI_SUPPRESSION,
            FAILED_UNKNOWN_ERR,
        };

        /// <summary>
        /// These nested delegate types carry native parameters (NativeString* and U1-marshalled
        /// bools); they type the private delegate fields, while the public events use delegate
        /// types from the kudu namespace.
        /// </summary>
        internal delegate void GoogleStartProviderRequestedDelegate(); 

        /// <summary>
        /// Both bools marshal as single bytes, matching a one-byte native bool.
        /// </summary>
        internal delegate void GoogleStopProviderRequestedDelegate([MarshalAs(UnmanagedType.U1)]bool value0,[MarshalAs(UnmanagedType.U1)]bool value1);

        internal unsafe delegate void GoogleDeleteContactRequestedDelegate(int value0,NativeString* value1);

        internal unsafe delegate void GoogleDeleteGroupRequestedDelegate(NativeString* value0);

        internal unsafe delegate void GoogleAddGroupRequestedDelegate(int value0,NativeString* value1);

        internal unsafe delegate void GoogleRenameGroupRequestedDelegate(int value0,NativeString* value1);

        internal unsafe delegate void GoogleMoveContactToGroupRequestedDelegate(NativeString* value0,int value1,int value2);

        internal unsafe delegate void GoogleAddSelectedContactToGroupRequestedDelegate(NativeString* value0,NativeString* value1);

        internal unsafe delegate void GoogleRemoveSelectedContactFromGroupRequestedDelegate(NativeString* value0,NativeString* value1);

        internal unsafe delegate void GoogleSearchContactsRequestedDelegate(NativeString* value0);

        internal unsafe delegate void GoogleSetContactAlertEnabledRequestedDelegate(NativeString* value0,[MarshalAs(UnmanagedType.U1)]bool value1);

        internal unsafe delegate void GoogleSetContactPreferredEndpointRequestedDelegate(NativeString* value0,NativeString* value1);

        internal unsafe delegate void GoogleSetContactIsFavoriteRequestedDelegate(NativeString* value0,[MarshalAs(UnmanagedType.U1)]bool value1);

        /// <summary>
        /// Events prefixed with kudu. resolve to namespace-level delegate types, not the nested
        /// ones above that take NativeString*; the raise methods call them with managed strings.
        /// </summary>
        public event kudu.GoogleStartProviderRequestedDelegate StartProviderRequested;
        public event kudu.GoogleStopProviderRequestedDelegate StopProviderRequested;
        public event kudu.GoogleDeleteContactRequestedDelegate DeleteContactRequested;
        public event kudu.GoogleDeleteGroupRequestedDelegate DeleteGroupRequested;
        public event kudu.GoogleAddGroupRequestedDelegate AddGroupRequested;
        public event kudu.GoogleRenameGroupRequestedDelegate RenameGroupRequested;
        public event kudu.GoogleMoveContactToGroupRequestedDelegate MoveContactToGroupRequested;
        /// <summary>
        /// These six events use delegate types whose names drop Requested, so they too differ from
        /// the nested types.
        /// </summary>
        public event GoogleAddSelectedContactToGroupDelegate AddSelectedContactToGroupRequested;
        public event GoogleRemoveSelectedContactFromGroupDelegate RemoveSelectedContactFromGroupRequested;
        public event GoogleSearchContactsDelegate SearchContactsRequested;
        public event GoogleSetContactAlertEnabledDelegate SetContactAlertEnabledRequested;
        public event GoogleSetContactPreferredEndpointDelegate SetContactPreferredEndpointRequested;
        public event GoogleSetContactIsFavoriteDelegate SetContactIsFavoriteRequested;

        /// <summary>
        /// Each raise_ method follows one pattern: copy the event field to a local and invoke it
        /// only when it is non-null, so raising with no subscribers does nothing.
        /// </summary>
        [SpecialName]
        protected void raise_StartProviderRequested()
        {
            // The local copy stops a subscriber removed on another thread from nulling the
            // delegate between the check and the call.
            kudu.GoogleStartProviderRequestedDelegate handler = StartProviderRequested;
            if (handler != null)
            {
                handler();
            }
        }

        [SpecialName]
        protected void raise_StopProviderRequested([MarshalAs(UnmanagedType.U1)]bool value0,[MarshalAs(UnmanagedType.U1)]bool value1)
        {
            kudu.GoogleStopProviderRequestedDelegate handler = StopProviderRequested;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        [SpecialName]
        protected void raise_DeleteContactRequested(int value0, string value1)
        {
            kudu.GoogleDeleteContactRequestedDelegate handler = DeleteContactRequested;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        [SpecialName]
        protected void raise_DeleteGroupRequested(string value0)
        {
            kudu.GoogleDeleteGroupRequestedDelegate handler = DeleteGroupRequested;
            if (handler != null)
            {
                handler(value0);
            }
        }

        [SpecialName]
        protected void raise_AddGroupRequested(int value0, string value1)
        {
            kudu.GoogleAddGroupRequestedDelegate handler = AddGroupRequested;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        [SpecialName]
        protected void raise_RenameGroupRequested(int value0, string value1)
        {
            kudu.GoogleRenameGroupRequestedDelegate handler = RenameGroupRequested;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Argument order here is a string and then two ints, unlike the int-first add-group,
        /// rename-group and delete-contact requests.
        /// </summary>
        [SpecialName]
        protected void raise_MoveContactToGroupRequested(string value0, int value1, int value2)
        {
            kudu.GoogleMoveContactToGroupRequestedDelegate handler = MoveContactToGroupRequested;
            if (handler != null)
            {
                handler(value0, value1, value2);
            }
        }

        [SpecialName]
        protected void raise_AddSelectedContactToGroupRequested(string value0, string value1)
        {
            GoogleAddSelectedContactToGroupDelegate handler = AddSelectedContactToGroupRequested;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        [SpecialName]
        protected void raise_RemoveSelectedContactFromGroupRequested(string value0, string value1)
        {
            GoogleRemoveSelectedContactFromGroupDelegate handler = RemoveSelectedContactFromGroupRequested;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        [SpecialName]
        protected void raise_SearchContactsRequested(string value0)
        {
            GoogleSearchContactsDelegate handler = SearchContactsRequested;
            if (handler != null)
            {
                handler(value0);
            }
        }

        [SpecialName]
        protected void raise_SetContactAlertEnabledRequested(string value0, [MarshalAs(UnmanagedType.U1)]bool value1)
        {
            GoogleSetContactAlertEnabledDelegate handler = SetContactAlertEnabledRequested;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        [SpecialName]
        protected void raise_SetContactPreferredEndpointRequested(string value0, string value1)
        {
            GoogleSetContactPreferredEndpointDelegate handler = SetContactPreferredEndpointRequested;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        [SpecialName]
        protected void raise_SetContactIsFavoriteRequested(string value0, [MarshalAs(UnmanagedType.U1)]bool value1)
        {
            GoogleSetContactIsFavoriteDelegate handler = SetContactIsFavoriteRequested;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Private forwarder for start requests; going through raise_StartProviderRequested keeps
        /// the null-subscriber check in one place.
        /// </summary>
        private void onStartProviderRequested()
        {
            raise_StartProviderRequested();
        }

        /// <summary>
        /// Forwards both flags in their original order to raise_StopProviderRequested.
        /// </summary>
        private void onStopProviderRequested([MarshalAs(UnmanagedType.U1)]bool value0,[MarshalAs(UnmanagedType.U1)]bool value1)
        {
            raise_StopProviderRequested(value0,value1);
        }

        /// <summary>
        /// Disposing path runs the empty managed release, then disposes the handle in finally; the
        /// non-disposing path runs only that empty release and leaves the handle alone.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    // Releases the native pointer through GoogleProviderHandle even if the step
                    // above throws.
                    mNativePtr.Dispose();
                }
            }
            else
            {
                ReleaseNativeResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void DisposeManagedResources()
        {
            ReleaseNativeResources();
        }

        private void ReleaseNativeResources()
        {
        }

        /// <summary>
        /// Readonly reference to the handle that owns the native pointer; disposing this wrapper
        /// disposes it.
        /// </summary>
        private readonly GoogleProviderHandle mNativePtr;
        /// <summary>
        /// Thirteen pairs follow, one per request kind: a delegate field of the nested
        /// native-signature type next to a pointer field of its own distinct type.
        /// </summary>
        private GoogleStartProviderRequestedDelegate mStartProviderRequestedDelegate;
        private unsafe crg* mStartProviderRequestedConn;
        private GoogleStopProviderRequestedDelegate mStopProviderRequestedDelegate;
        private unsafe crh* mStopProviderRequestedConn;
        private GoogleDeleteContactRequestedDelegate mDeleteContactRequestedDelegate;
        private unsafe cri* mDeleteContactRequestedConn;
        private GoogleDeleteGroupRequestedDelegate mDeleteGroupRequestedDelegate;
        private unsafe crj* mDeleteGroupRequestedConn;
        private GoogleAddGroupRequestedDelegate mAddGroupRequestedDelegate;
        private unsafe crk* mAddGroupRequestedConn;
        private GoogleRenameGroupRequestedDelegate mRenameGroupRequestedDelegate;
        private unsafe crl* mRenameGroupRequestedConn;
        private GoogleAddSelectedContactToGroupRequestedDelegate mAddSelectedContactToGroupRequestedDelegate;
        private unsafe crm* mAddSelectedContactToGroupRequestedConn;
        private GoogleRemoveSelectedContactFromGroupRequestedDelegate mRemoveSelectedContactFromGroupRequestedDelegate;
        private unsafe crn* mRemoveSelectedContactFromGroupRequestedConn;
        private GoogleMoveContactToGroupRequestedDelegate mMoveContactToGroupRequestedDelegate;
        private unsafe cro* mMoveContactToGroupRequestedConn;
        private GoogleSearchContactsRequestedDelegate mSearchContactsRequestedDelegate;
        private unsafe crp* mSearchContactsRequestedConn;
        private GoogleSetContactAlertEnabledRequestedDelegate mSetContactAlertEnabledRequestedDelegate;
        private unsafe crq* mSetContactAlertEnabledRequestedConn;
        private GoogleSetContactPreferredEndpointRequestedDelegate mSetContactPreferredEndpointRequestedDelegate;
        private unsafe crr* mSetContactPreferredEndpointRequestedConn;
        private GoogleSetContactIsFavoriteRequestedDelegate mSetContactIsFavoriteRequestedDelegate;
        private unsafe crs* mSetContactIsFavoriteRequestedConn;
    }
}


namespace std
{

    /// <summary>
    /// Declares no fields; the Size attribute alone gives it an 8-byte sequential layout for use
    /// through pointers.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeRefCounted
    {
        [SpecialName]
        public unsafe static void ReleaseHandle(NativeRefCounted* value)
        {
            // Passes the pointer straight to Module1.cyjg; GoogleProviderHandle stores a pointer
            // of this type.
            Module1.cyjg(value);
        }
    }
}
