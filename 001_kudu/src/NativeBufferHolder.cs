/*
 * Three holder classes each keep one NativeBuffer3 pointer and give it up through the same path.
 * Dispose calls the class's numbered Dispose method with true, which reaches ReleaseNative either
 * directly or through CleanUp. ReleaseNative passes a non-null pointer to Module1.det and then to
 * Module1.a, and then sets the field to null so that a later call finds nothing to release.
 */
using System;
using System.Runtime.InteropServices;

class NativeBufferHolder: IDisposable
{
    unsafe NativeBuffer3* buffer;


    void CleanUp()
    {
        this.ReleaseNative();
    }

    unsafe void ReleaseNative()
    {
        // Skipping a null pointer means a second Dispose, or a Dispose on a holder whose pointer
        // was never set, makes no native calls.
        if (buffer != null)
        {
            // Module1.det gets the pointer first, while the field still holds it. The field is
            // cleared only after both calls have returned.
            Module1.det(buffer);
            NativeBuffer3* tempPtr = buffer;
            if (tempPtr != null)
                Module1.a(tempPtr, 1u);
            buffer = null;
        }
    }

    /// <summary>
    /// Both branches end in ReleaseNative. The U1 attribute marshals the flag as a single byte.
    /// </summary>
    protected virtual void Dispose5([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            CleanUp();
        else
            ReleaseNative();
    }

    public void Dispose()
    {
        Dispose5(true);
        // Tells the runtime not to run a finalizer for this object. This call is reached only if
        // Dispose5 returns without throwing.
        GC.SuppressFinalize(this);
    }
}

class NativeStreamHolder3: IDisposable
{
    unsafe NativeBuffer3* buffer;


    void CleanUp()
    {
        this.ReleaseNative();
    }

    unsafe void ReleaseNative()
    {
        if (buffer != null)
        {
            Module1.det(buffer);
            NativeBuffer3* tempPtr = buffer;
            if (tempPtr != null)
                Module1.a(tempPtr, 1u);
            buffer = null;
        }
    }

    protected virtual void Dispose46([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            CleanUp();
        else
            ReleaseNative();
    }

    public void Dispose()
    {
        Dispose46(true);
        GC.SuppressFinalize(this);
    }
}

class NativeCacheHolder: IDisposable
{
    unsafe NativeBuffer3* buffer;


    void CleanUp()
    {
        this.ReleaseNative();
    }

    unsafe void ReleaseNative()
    {
        if (buffer != null)
        {
            Module1.det(buffer);
            NativeBuffer3* tempPtr = buffer;
            if (tempPtr != null)
                Module1.a(tempPtr, 1u);
            buffer = null;
        }
    }

    protected virtual void Dispose23([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            CleanUp();
        else
            ReleaseNative();
    }

    public void Dispose()
    {
        Dispose23(true);
        GC.SuppressFinalize(this);
    }
}
