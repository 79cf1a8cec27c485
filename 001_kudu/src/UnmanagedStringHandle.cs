/*
 * Copies a managed string into unmanaged memory with Marshal.StringToHGlobalUni and writes that
 * memory's address through the caller's char** pointer. Dispose later frees it with
 * Marshal.FreeHGlobal.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
class UnmanagedStringHandle : NativeResourceBase, System.IDisposable {

    nint stringHandle;

/// <summary>
/// The pointer given to the caller is valid only until this handle is disposed, because disposal
/// frees the memory it points to; a null text gives a zero handle and a null pointer.
/// </summary>
unsafe public UnmanagedStringHandle (char** nativeText, string text) : base()
    {
        nint handle = Marshal.StringToHGlobalUni(text);
        stringHandle = handle;
        *nativeText = (char*)((IntPtr)stringHandle).ToPointer();
    }

    void DisposeString()
    {
        FreeString();
    }

    void FreeString()
    {
        if (stringHandle != IntPtr.Zero)
        {
            Marshal.FreeHGlobal(stringHandle);
            // Zeroing the handle makes a repeated dispose skip FreeHGlobal.
            stringHandle = IntPtr.Zero;
        }
    }

    protected virtual void Dispose57([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeString();
        }
        else
        {
            FreeString();
        }
    }

    public void Dispose()
    {
        Dispose57(true);
        System.GC.SuppressFinalize(this);
    }
}
