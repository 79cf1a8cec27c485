// Stands in for the native half of the bridge: the engine's services behind the bridge's service
// classes. Each service is a native object the stand-in allocates; the callbacks the bridge hands
// a service are kept by the address of their native holder, which holds the callback in a gcroot
// 8 bytes in (where the bridge's Raise thunks read it), and the engine answers through them until
// the bridge deletes the holder.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// A callback the bridge registered: the service it listens to, the managed callback and the
    /// gcroot its holder keeps it in.
    /// </summary>
    private sealed class ServiceListener
    {
        internal IntPtr service;
        internal Delegate handler;
        internal GCHandle root;
    }

    /// <summary>
    /// The registered callbacks, by the address of their native holder.
    /// </summary>
    private static readonly Dictionary<IntPtr, ServiceListener> serviceListeners = new Dictionary<IntPtr, ServiceListener>();

    /// <summary>
    /// A new engine service (or other engine object) of native type T; delete frees it.
    /// </summary>
    internal static unsafe T* CreateService<T>() where T : unmanaged
    {
        T* service = (T*)Marshal.AllocHGlobal(sizeof(T));
        *service = default(T);
        return service;
    }

    /// <summary>
    /// A new engine service whose native type the bridge does not name (it holds it untyped).
    /// </summary>
    internal static unsafe void* CreateService()
    {
        return CreateService<byte>();
    }

    /// <summary>
    /// Hands the service a callback; the holder returned stands for it until it is deleted.
    /// </summary>
    internal static unsafe THolder* ListenService<THolder>(void* service, Delegate handler) where THolder : unmanaged
    {
        int size = Math.Max(sizeof(THolder), 8 + IntPtr.Size);
        byte* holder = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++)
        {
            holder[i] = 0;
        }
        ServiceListener listener = new ServiceListener { service = (IntPtr)service, handler = handler, root = GCHandle.Alloc(handler) };
        ((msclr.GcRoot*)(holder + 8))->handle = GCHandle.ToIntPtr(listener.root);
        lock (serviceListeners)
        {
            serviceListeners[(IntPtr)holder] = listener;
        }
        return (THolder*)holder;
    }

    /// <summary>
    /// The holders of the callbacks of type TCallback that the service holds (every service's
    /// when service is null), for the engine to call them or hand them to the bridge's Raise
    /// thunks.
    /// </summary>
    internal static unsafe List<IntPtr> ServiceHolders<TCallback>(void* service) where TCallback : class
    {
        List<IntPtr> holders = new List<IntPtr>();
        lock (serviceListeners)
        {
            foreach (KeyValuePair<IntPtr, ServiceListener> listener in serviceListeners)
            {
                if ((service == null || listener.Value.service == (IntPtr)service) && listener.Value.handler is TCallback)
                {
                    holders.Add(listener.Key);
                }
            }
        }
        return holders;
    }

    /// <summary>
    /// The services that hold a callback of type TCallback.
    /// </summary>
    internal static List<IntPtr> ServicesListening<TCallback>() where TCallback : class
    {
        List<IntPtr> services = new List<IntPtr>();
        lock (serviceListeners)
        {
            foreach (ServiceListener listener in serviceListeners.Values)
            {
                if (listener.handler is TCallback && !services.Contains(listener.service))
                {
                    services.Add(listener.service);
                }
            }
        }
        return services;
    }

    /// <summary>
    /// Calls every callback of type TCallback that the service holds (every service's when
    /// service is null); the list is copied first, so a callback may call the service again.
    /// </summary>
    internal static unsafe void RaiseService<TCallback>(void* service, Action<TCallback> call) where TCallback : class
    {
        List<TCallback> callbacks = new List<TCallback>();
        lock (serviceListeners)
        {
            foreach (IntPtr holder in ServiceHolders<TCallback>(service))
            {
                callbacks.Add((TCallback)(object)serviceListeners[holder].handler);
            }
        }
        foreach (TCallback callback in callbacks)
        {
            call(callback);
        }
    }

    /// <summary>
    /// A deleted holder no longer stands for its callback, and its gcroot is freed; a deleted
    /// service or other engine object hears no more callbacks.
    /// </summary>
    private static void ForgetServiceListener(IntPtr holder)
    {
        ForgetEngineObject(holder);
        lock (serviceListeners)
        {
            ServiceListener listener;
            if (serviceListeners.TryGetValue(holder, out listener))
            {
                serviceListeners.Remove(holder);
                listener.root.Free();
            }
        }
    }

    /// <summary>
    /// The features the account's profile grants. No profile was granted, so the set starts
    /// empty.
    /// </summary>
    private static readonly HashSet<string> grantedFeatures = new HashSet<string>();

    internal static unsafe bool IsFeatureAvailable(NativeInterop.IFeaturesService* service, string name)
    {
        lock (grantedFeatures)
        {
            return grantedFeatures.Contains(name);
        }
    }

    /// <summary>
    /// Raiser: the profile server grants a feature; every features service hears of the change.
    /// </summary>
    internal static unsafe void GrantFeature(string name)
    {
        lock (grantedFeatures)
        {
            if (!grantedFeatures.Add(name))
            {
                return;
            }
        }
        foreach (IntPtr holder in ServiceHolders<kudu.FeaturesService.OnFeaturesChangedDelegate>(null))
        {
            RaiseFeaturesChanged((kudu.kax*)holder);
        }
    }
}
