/*
 * Wraps native object references in disposable holders, one class per native type, all built the
 * same way. Dispose and the finalizer both go through DisposeCore, and both of its branches end in
 * Release, which hands the stored pointer to Module1.a with the value 1 and then nulls the field.
 * Because the field is nulled, a second Dispose, or a finalizer after Dispose, finds null and does
 * nothing. GetNativePointer is a static accessor that passes the stored pointer through a Module1
 * call and returns a pointer of a different native type.
 */
using System;

internal class TrackHolder : IDisposable
{
    /// <summary>
    /// Raw unmanaged pointer owned by this holder; null means nothing is held or it has already
    /// been released.
    /// </summary>
    private unsafe NativeTrackRef* pointer;

    /// <summary>
    /// Runs only if Dispose was not called, since Dispose suppresses finalization; it still
    /// releases the native reference.
    /// </summary>
    ~TrackHolder()
    {
        this.DisposeCore(false);
    }

    private void DisposeManaged()
    {
        this.Release();
    }

    /// <summary>
    /// Only a non-null pointer is passed to Module1.a; the field is cleared afterwards.
    /// </summary>
    private unsafe void Release()
    {
        // Reads the field once into a local so the null check and the call use the same value.
        NativeTrackRef* target = this.pointer;
        if (target != null)
        {
            Module1.a(target, 1u);
            this.pointer = null;
        }
    }

    /// <summary>
    /// Passes the field as it stands, so after Dispose it passes null; the holder argument itself
    /// must not be null, since the field is read from it.
    /// </summary>
    public static unsafe NativeTrack* GetNativePointer(TrackHolder holder)
    {
        return Module1.dbg(holder.pointer);
    }

    /// <summary>
    /// Both branches end in Release, so the flag only decides whether the path goes through
    /// DisposeManaged; a subclass that overrides this must call the base to keep the release.
    /// </summary>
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
        // Called after the release so that the finalizer does not run DisposeCore(false) again for
        // an object that is already released.
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Same pattern as TrackHolder, for a session reference, with Module1.dbh as the accessor.
/// </summary>
internal class SessionHolder : IDisposable
{
    private unsafe NativeSessionRef* pointer;

    ~SessionHolder()
    {
        this.DisposeCore(false);
    }

    private void DisposeManaged()
    {
        this.Release();
    }

    private unsafe void Release()
    {
        NativeSessionRef* target = this.pointer;
        if (target != null)
        {
            Module1.a(target, 1u);
            this.pointer = null;
        }
    }

    public static unsafe NativeSession5* GetNativePointer(SessionHolder holder)
    {
        return Module1.dbh(holder.pointer);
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
/// Same pattern, for a stream reference, with Module1.dbi as the accessor.
/// </summary>
internal class StreamHolder : IDisposable
{
    private unsafe NativeStreamRef* pointer;

    ~StreamHolder()
    {
        this.DisposeCore(false);
    }

    private void DisposeManaged()
    {
        this.Release();
    }

    private unsafe void Release()
    {
        NativeStreamRef* target = this.pointer;
        if (target != null)
        {
            Module1.a(target, 1u);
            this.pointer = null;
        }
    }

    public static unsafe NativeStream4* GetNativePointer(StreamHolder holder)
    {
        return Module1.dbi(holder.pointer);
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
/// Same pattern, for a meter reference, with Module1.dbk as the accessor.
/// </summary>
internal class MeterHolder : IDisposable
{
    private unsafe NativeValueH* pointer;

    ~MeterHolder()
    {
        this.DisposeCore(false);
    }

    private void DisposeManaged()
    {
        this.Release();
    }

    private unsafe void Release()
    {
        NativeValueH* target = this.pointer;
        if (target != null)
        {
            Module1.a(target, 1u);
            this.pointer = null;
        }
    }

    public static unsafe NativeMeter* GetNativePointer(MeterHolder holder)
    {
        return Module1.dbk(holder.pointer);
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
/// Same pattern; its accessor calls Module1.b, the same name GroupHolder calls with a different
/// pointer type.
/// </summary>
internal class ClockHolder : IDisposable
{
    private unsafe NativeValueF* pointer;

    ~ClockHolder()
    {
        this.DisposeCore(false);
    }

    private void DisposeManaged()
    {
        this.Release();
    }

    private unsafe void Release()
    {
        NativeValueF* target = this.pointer;
        if (target != null)
        {
            Module1.a(target, 1u);
            this.pointer = null;
        }
    }

    public static unsafe NativeClock* GetNativePointer(ClockHolder holder)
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

/// <summary>
/// Same pattern, for a channel reference, with Module1.dbn as the accessor.
/// </summary>
internal class ChannelHolder : IDisposable
{
    private unsafe NativeChannelRef* pointer;

    ~ChannelHolder()
    {
        this.DisposeCore(false);
    }

    private void DisposeManaged()
    {
        this.Release();
    }

    private unsafe void Release()
    {
        NativeChannelRef* target = this.pointer;
        if (target != null)
        {
            Module1.a(target, 1u);
            this.pointer = null;
        }
    }

    public static unsafe NativeChannel* GetNativePointer(ChannelHolder holder)
    {
        return Module1.dbn(holder.pointer);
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
