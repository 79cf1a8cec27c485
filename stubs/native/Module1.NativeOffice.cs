// Stands in for the native half of the bridge: the native application model's Office integration
// and pre-exit notices, and the native contact store's entities and fields. Office integration is
// ready while the phone runs; the application is about to exit when the phone is stopped. An entity
// or field is a shared pointer whose object is the block itself, so each has its own identity; a
// field keeps the kinds it was made with.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    private static bool officeIntegrationReady;

    /// <summary>
    /// Whether Office integration is ready now.
    /// </summary>
    internal static bool IsOfficeIntegrationReady()
    {
        return officeIntegrationReady;
    }

    /// <summary>
    /// The application model hears that Office integration became ready, or stopped being ready.
    /// </summary>
    internal static unsafe void OfficeIntegrationStateChanged(bool enabled)
    {
        officeIntegrationReady = enabled;
        foreach (IntPtr holder in ServiceHolders<kudu.viewModel.ApplicationModel.OnOfficeIntegrationStateDelegate>(null))
        {
            RaiseOfficeIntegrationStateChanged((kudu.eys*)holder, enabled);
        }
    }

    /// <summary>
    /// The application model hears that the application is about to exit.
    /// </summary>
    internal static unsafe void ApplicationPreExit()
    {
        foreach (IntPtr holder in ServiceHolders<kudu.viewModel.ApplicationModel.OnPreExitDelegate>(null))
        {
            RaisePreExit((kudu.eyr*)holder);
        }
    }

    /// <summary>
    /// A new native object behind a shared pointer of type T; delete frees it.
    /// </summary>
    internal static unsafe T* CreateSharedObject<T>() where T : unmanaged
    {
        void** block = (void**)Marshal.AllocHGlobal(2 * IntPtr.Size);
        block[0] = block;
        block[1] = null;
        return (T*)block;
    }

    /// <summary>
    /// The kinds (Client.contacts.EntityTypes bits) of the fields the contact store made, by their
    /// native field.
    /// </summary>
    private static readonly Dictionary<IntPtr, int> fieldKinds = new Dictionary<IntPtr, int>();

    /// <summary>
    /// A new native field of the kinds given, behind its shared pointer.
    /// </summary>
    internal static unsafe std.FieldSharedPtr* CreateField(int kinds)
    {
        std.FieldSharedPtr* field = CreateSharedObject<std.FieldSharedPtr>();
        lock (fieldKinds)
        {
            fieldKinds[(IntPtr)cxnx((std.FieldBase*)field)] = kinds;
        }
        return field;
    }

    private static unsafe int KindsOf(draretix.Field* field)
    {
        int kinds;
        lock (fieldKinds)
        {
            return fieldKinds.TryGetValue((IntPtr)field, out kinds) ? kinds : 0;
        }
    }
}
