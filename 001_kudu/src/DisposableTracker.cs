/*
 * Keeps a list of objects so that disposing the tracker disposes every entry that implements
 * IDisposable. CreateNativeString passes that same list, with the text, to
 * NativeStringAllocator.CopyToNative.
 */
using System;
using System.Collections.Generic;
partial class DisposableTracker : System.IDisposable
{
    internal readonly LinkedList<object> trackedObjects = new LinkedList<object>();

    public DisposableTracker() : base()
    {
    }

    void DisposeTrackedObjects()
    {
        foreach (object trackedObject in trackedObjects)
        {
            // Entries that don't implement IDisposable are skipped, and the list keeps its entries
            // after the loop.
            IDisposable disposable = trackedObject as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }

    /// <summary>
    /// Only an explicit Dispose, which passes true, releases the tracked objects; with false
    /// nothing happens.
    /// </summary>
    protected virtual void Dispose7([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeTrackedObjects();
        }
    }

    public void Dispose()
    {
        Dispose7(true);
        System.GC.SuppressFinalize(this);
    }

    public unsafe sbyte* CreateNativeString(string* text)
    {
        return NativeStringAllocator.CopyToNative(text, trackedObjects);
    }

    public partial class NativeStringAllocator
    {
        public NativeStringAllocator()
        {
        }
    }
}
