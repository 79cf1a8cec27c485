/*
 * Two wrappers each own one native pointer and release it through Module1 when disposed.
 * NativeBufferOwner passes its buffer to Module1.det and then to Module1.a with 1u.
 * NativeContextWrapper passes its value to Module1.a alone and hands it to native code through
 * ToNativeSession. Both set the pointer to null after freeing it, so a later dispose finds null
 * and does nothing. Both run the same release whether disposing is true or false.
 */
using System;

class NativeBufferOwner : System.IDisposable
{
    private unsafe NativeBuffer3* buffer;

    void DisposeBuffer()
    {
        FreeBuffer();
    }


    unsafe void FreeBuffer()
    {
        if (buffer != null)
        {
            Module1.det(buffer);
            // The field is set to null only after both calls.
            NativeBuffer3* ownedBuffer = buffer;
            if (ownedBuffer != null)
            {
                Module1.a(ownedBuffer, 1u);
            }
            buffer = null;
        }
    }

    /// <summary>
    /// Both branches end in FreeBuffer; the flag only decides whether the call goes through
    /// DisposeBuffer.
    /// </summary>
    protected virtual void Dispose43([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool disposing)
    {
        if (disposing)
        {
            DisposeBuffer();
        }
        else
        {
            FreeBuffer();
        }
    }

    public void Dispose()
    {
        Dispose43(true);
        GC.SuppressFinalize(this);
    }
}

class NativeContextWrapper : System.IDisposable
{
    unsafe NativeValueC * nativeValue;

    void DisposeValue()
    {
        FreeValue();
    }

    unsafe 	void FreeValue()
    {
        NativeValueC * ownedValue = nativeValue;
        if (ownedValue != null)
        {
            // The pointer is cleared afterwards, so a second dispose does not free it again.
            Module1.a(ownedValue, 1u);
            nativeValue = null;
        }
    }

    /// <summary>
    /// The stored pointer goes to Module1.czy as it is, so a wrapper that has been disposed passes
    /// null.
    /// </summary>
    unsafe static public NativeSession3* ToNativeSession(NativeContextWrapper wrapper)
    {
        return Module1.czy(wrapper.nativeValue);
    }

    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool disposing)
    {
        if (disposing)
        {
            DisposeValue();
        }
        else
        {
            FreeValue();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
