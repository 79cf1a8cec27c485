/*
 * Disposable holders for contact-side native references, built like the conference video holders:
 * Dispose and the finalizer both reach Release, which releases a non-null pointer and nulls the
 * field so that repeat calls do nothing. GroupHolder and DeviceHolder only pass the pointer to
 * Module1.a, and each exposes a static GetNativePointer accessor. CaptureHolder and RenderHolder
 * have no accessor and make two calls on release, Module1.det first and Module1.a after, in that
 * order.
 */
using System;

internal class GroupHolder : IDisposable
{
    private unsafe NativeSource* pointer;

    ~GroupHolder()
    {
        this.DisposeCore(false);
    }

    private void DisposeManaged()
    {
        this.Release();
    }

    private unsafe void Release()
    {
        NativeSource* target = this.pointer;
        if (target != null)
        {
            Module1.a(target, 1u);
            this.pointer = null;
        }
    }

    public static unsafe NativeDevice* GetNativePointer(GroupHolder holder)
    {
        return Module1.b(holder.pointer);
    }

    protected virtual void DisposeCore(bool disposing)
    {
        if (disposing)
        {
            this.DisposeManaged();
        }
        else
        {
            this.Release();
        }
    }

    public void Dispose()
    {
        this.DisposeCore(true);
        GC.SuppressFinalize(this);
    }
}

internal class DeviceHolder : IDisposable
{
    private unsafe NativeCellOne* pointer;

    ~DeviceHolder()
    {
        this.DisposeCore(false);
    }

    private void DisposeManaged()
    {
        this.Release();
    }

    private unsafe void Release()
    {
        NativeCellOne* target = this.pointer;
        if (target != null)
        {
            Module1.a(target, 1u);
            this.pointer = null;
        }
    }

    protected virtual void DisposeCore(bool disposing)
    {
        if (disposing)
        {
            this.DisposeManaged();
        }
        else
        {
            this.Release();
        }
    }

    public void Dispose()
    {
        this.DisposeCore(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Declared after Dispose but works like the other accessors: the field is passed as it stands,
    /// which is null once the holder is released.
    /// </summary>
    public static unsafe NativeCapture* GetNativePointer(DeviceHolder holder)
    {
        return Module1.dbr(holder.pointer);
    }
}

internal class CaptureHolder : IDisposable
{
    private unsafe NativeBuffer3* pointer;

    ~CaptureHolder()
    {
        this.DisposeCore(false);
    }

    private void DisposeManaged()
    {
        this.Release();
    }

    private unsafe void Release()
    {
        if (this.pointer != null)
        {
            // Runs on the still-held pointer before the pointer is passed to Module1.a below, so
            // moving this step after that call would change the order the native side sees.
            Module1.det(this.pointer);
            NativeBuffer3* target = this.pointer;
            // The pointer was already found non-null above, so this check always passes here.
            if (target != null)
            {
                Module1.a(target, 1u);
            }
            // Cleared after both calls so that a later Dispose or the finalizer skips the whole
            // block.
            this.pointer = null;
        }
    }

    protected virtual void DisposeCore(bool disposing)
    {
        if (disposing)
        {
            this.DisposeManaged();
        }
        else
        {
            this.Release();
        }
    }

    public void Dispose()
    {
        this.DisposeCore(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Same as CaptureHolder, including the Module1.det then Module1.a order on release.
/// </summary>
internal class RenderHolder : IDisposable
{
    private unsafe NativeBuffer3* pointer;

    ~RenderHolder()
    {
        this.DisposeCore(false);
    }

    private void DisposeManaged()
    {
        this.Release();
    }

    private unsafe void Release()
    {
        if (this.pointer != null)
        {
            Module1.det(this.pointer);
            NativeBuffer3* target = this.pointer;
            if (target != null)
            {
                Module1.a(target, 1u);
            }
            this.pointer = null;
        }
    }

    protected virtual void DisposeCore(bool disposing)
    {
        if (disposing)
        {
            this.DisposeManaged();
        }
        else
        {
            this.Release();
        }
    }

    public void Dispose()
    {
        this.DisposeCore(true);
        GC.SuppressFinalize(this);
    }
}
