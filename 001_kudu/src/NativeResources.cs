/*
 * Exposes native memory to managed code in two patterns. Fixed-size structs such as NativeSlot4
 * and NativeCell stand for opaque native values, and their copy and destruction are forwarded by
 * pointer to overloads of Module1.a. Each disposable class owns one pointer to such a value.
 * Dispose calls the class's numbered DisposeNN(true), which reaches ReleaseNative, and then
 * suppresses finalization. ReleaseNative passes a non-null pointer with 1u to Module1.a and clears
 * the field, so a second Dispose releases nothing; the NativeBuffer3 holders pass the pointer to
 * Module1.det first. Some holders also return a value derived from their pointer through a static
 * ToNativePointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Opaque 8-byte native value: Sequential layout with Size = 8 reserves the block, and
/// NativeCppClass marks it as a native C++ type, so managed code handles it by pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct NativeSlot4
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeSlot4* self, NativeSlot4* other)
    {
        // Both pointers are forwarded unchanged, self first and then other; neither is checked for
        // null here.
        Module1.a(self, other);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeSlot4* self)
    {
        // Only self is passed, which selects the one-argument overload of Module1.a; the holder
        // classes call the two-argument form with 1u instead.
        Module1.a(self);
    }
}

internal class NativeResource : IDisposable
{
    /// <summary>
    /// Owned native cell. It is null by default and again after ReleaseNative, and that null is
    /// what ToNativePointer or a repeated Dispose will see.
    /// </summary>
    private unsafe NativeCell* cell;

    /// <summary>
    /// Reached from Dispose60(true). It adds nothing beyond ReleaseNative, so both branches of
    /// Dispose60 release the same way.
    /// </summary>
    private void Destruct()
    {
        ReleaseNative();
    }

    /// <summary>
    /// Releases the native cell only when the pointer is set. The field is reset after release, so a
    /// second call releases nothing.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        NativeCell* pointer = cell;
        void* result;
        if (pointer != null)
        {
            // The pointer is passed with the constant 1u. The field is cleared only after this
            // call returns, so if the call throws, the pointer stays set.
            result = Module1.a(pointer, 1u);
            cell = null;
        }
        else
        {
            result = null;
        }
    }

    [SpecialName]
    public unsafe static afk* ToNativePointer(NativeResource wrapper)
    {
        // Returns whatever Module1.ddd gives for the held cell. After Dispose the field is null
        // and null is what gets passed; a null wrapper throws NullReferenceException when its
        // field is read.
        afk* result = Module1.ddd(wrapper.cell);
        return result;
    }

    /// <summary>
    /// The disposing flag only chooses between Destruct and ReleaseNative, which end in the same
    /// release. MarshalAs U1 carries the flag as a single byte. An override that skips this base
    /// call leaves the cell held.
    /// </summary>
    protected virtual void Dispose60([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose60(true);
        // Reached only after Dispose60 returns, so a release that throws leaves finalization in
        // place.
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Same 8-byte opaque layout and forwarding as NativeSlot4; NativeResource holds a pointer to one
/// of these.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
public struct NativeCell
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeCell* self, NativeCell* other)
    {
        Module1.a(self, other);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeCell* self)
    {
        Module1.a(self);
    }
}

/// <summary>
/// Same ownership pattern as NativeResource, over a NativeTag pointer, and without a
/// ToNativePointer accessor.
/// </summary>
internal class NativeStream3 : IDisposable
{
    private unsafe NativeTag* tag;

    private void Destruct()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        NativeTag* pointer = tag;
        void* result;
        if (pointer != null)
        {
            // Cleared after the release so that Dispose65 called again, with either flag, finds
            // null and does nothing.
            result = Module1.a(pointer, 1u);
            tag = null;
        }
        else
        {
            result = null;
        }
    }

    protected virtual void Dispose65([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        // The single entry point; through Dispose65 and Destruct it ends in ReleaseNative, then
        // finalization is suppressed.
        this.Dispose65(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Owns a NativeBuffer3 pointer, and its release makes two calls instead of one. NativeSpan,
/// NativeQueue2, NativeChannel2, NativeSink and NativeFeed repeat the same release code.
/// </summary>
internal class NativeBlob : IDisposable
{
    private unsafe NativeBuffer3* buffer;

    private void Destruct()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        // The outer null test guards both calls, so a null buffer reaches neither Module1.det nor
        // Module1.a.
        if (buffer != null)
        {
            // Module1.det receives the pointer before Module1.a is passed the same pointer with
            // 1u. The field is cleared only after both calls.
            Module1.det(buffer);
            NativeBuffer3* pointer = buffer;
            void* result;
            if (pointer != null)
            {
                result = Module1.a(pointer, 1u);
            }
            else
            {
                result = null;
            }
            // Reset inside the outer block, so a second release finds null and skips both calls.
            buffer = null;
        }
    }

    protected virtual void Dispose55([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose55(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Pointer target of NativeStream3, with the same 8-byte opaque layout and forwarding as
/// NativeCell.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
public struct NativeTag
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeTag* self, NativeTag* other)
    {
        Module1.a(self, other);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeTag* self)
    {
        Module1.a(self);
    }
}

/// <summary>
/// Opaque 40-byte native value. NativeIndex, NativeLayout, NativeMeta and NativeSchema share this
/// size and the same CopyFrom and Destroy forwarding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct NativeTable2
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeTable2* self, NativeTable2* other)
    {
        // Forwards both pointers unchanged; the 40-byte size affects only the managed layout, not
        // which arguments are passed.
        Module1.a(self, other);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeTable2* self)
    {
        Module1.a(self);
    }
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeIndex
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeIndex* self, NativeIndex* other)
    {
        Module1.a(self, other);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeIndex* self)
    {
        Module1.a(self);
    }
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct NativeLayout
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeLayout* self, NativeLayout* other)
    {
        Module1.a(self, other);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeLayout* self)
    {
        Module1.a(self);
    }
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct NativeMeta
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeMeta* self, NativeMeta* other)
    {
        Module1.a(self, other);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeMeta* self)
    {
        Module1.a(self);
    }
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct NativeSchema
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeSchema* self, NativeSchema* other)
    {
        Module1.a(self, other);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeSchema* self)
    {
        Module1.a(self);
    }
}

/// <summary>
/// Holds a NativeKey pointer and, like NativeResource, exposes it through ToNativePointer.
/// </summary>
internal class NativeGroup : IDisposable
{
    private unsafe NativeKey* key;

    private void Destruct()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        NativeKey* pointer = key;
        void* result;
        if (pointer != null)
        {
            result = Module1.a(pointer, 1u);
            // Cleared after the release, so a repeated Dispose6 skips the call, and a later
            // ToNativePointer passes null to Module1.ddf.
            key = null;
        }
        else
        {
            result = null;
        }
    }

    [SpecialName]
    public unsafe static afo* ToNativePointer(NativeGroup wrapper)
    {
        // Returns what Module1.ddf gives for the held key. The key is not checked here, so after
        // disposal the null field is passed on.
        afo* result = Module1.ddf(wrapper.key);
        return result;
    }

    protected virtual void Dispose6([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose6(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Holds a NativeRef pointer with the single-call release, and exposes it through ToNativePointer.
/// </summary>
internal class NativeQuery : IDisposable
{
    private unsafe NativeRef* reference;

    private void Destruct()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        NativeRef* pointer = reference;
        void* result;
        if (pointer != null)
        {
            result = Module1.a(pointer, 1u);
            reference = null;
        }
        else
        {
            result = null;
        }
    }

    [SpecialName]
    public unsafe static e0* ToNativePointer(NativeQuery wrapper)
    {
        // Returns what Module1.ddg gives for the held reference. After disposal the field is null
        // and is passed as is.
        e0* result = Module1.ddg(wrapper.reference);
        return result;
    }

    protected virtual void Dispose35([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose35(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Pointer target of NativeGroup, with the same 8-byte opaque layout as NativeCell.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
public struct NativeKey
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeKey* self, NativeKey* other)
    {
        Module1.a(self, other);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeKey* self)
    {
        Module1.a(self);
    }
}

/// <summary>
/// Pointer target of NativeQuery, with the same 8-byte opaque layout and forwarding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
public struct NativeRef
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeRef* self, NativeRef* other)
    {
        Module1.a(self, other);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeRef* self)
    {
        Module1.a(self);
    }
}

/// <summary>
/// Unlike the other structs, it sets no explicit Size and declares CopyFrom alone.
/// </summary>
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeView
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeView* self, NativeView* other)
    {
        Module1.a(self, other);
    }
}

/// <summary>
/// Holds a CopyableHandleValue pointer. Its release follows the single-call pattern, and
/// ToNativePointer passes the pointer to Module1.ddh.
/// </summary>
internal class NativeCursor5 : IDisposable
{
    private unsafe CopyableHandleValue* handle;

    private void Destruct()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        CopyableHandleValue* pointer = handle;
        void* result;
        if (pointer != null)
        {
            // The overload of Module1.a is chosen by the pointer's static type, here
            // CopyableHandleValue*. The 1u argument is the same one every holder passes.
            result = Module1.a(pointer, 1u);
            handle = null;
        }
        else
        {
            result = null;
        }
    }

    [SpecialName]
    public unsafe static xo* ToNativePointer(NativeCursor5 wrapper)
    {
        // A null wrapper throws on the field read; a disposed wrapper passes a null handle.
        xo* result = Module1.ddh(wrapper.handle);
        return result;
    }

    protected virtual void Dispose67([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose67(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Same two-call release of a NativeBuffer3 pointer as NativeBlob, reached through Dispose36.
/// </summary>
internal class NativeSpan : IDisposable
{
    private unsafe NativeBuffer3* buffer;

    private void Destruct()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        if (buffer != null)
        {
            // Module1.det is called first while the pointer is still set. Clearing the field after
            // both calls keeps a second Dispose36 from repeating either call.
            Module1.det(buffer);
            NativeBuffer3* pointer = buffer;
            void* result;
            if (pointer != null)
            {
                result = Module1.a(pointer, 1u);
            }
            else
            {
                result = null;
            }
            buffer = null;
        }
    }

    protected virtual void Dispose36([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose36(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Holds a CopyableRecordValue pointer with the single-call release, and without a ToNativePointer
/// accessor.
/// </summary>
internal class NativeSocket : IDisposable
{
    private unsafe CopyableRecordValue* record;

    private void Destruct()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        CopyableRecordValue* pointer = record;
        void* result;
        if (pointer != null)
        {
            result = Module1.a(pointer, 1u);
            // Clearing the field makes repeated disposal harmless: the null test above skips
            // Module1.a.
            record = null;
        }
        else
        {
            result = null;
        }
    }

    protected virtual void Dispose37([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose37(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Same two-call release of a NativeBuffer3 pointer as NativeBlob, reached through Dispose53.
/// </summary>
internal class NativeQueue2 : IDisposable
{
    private unsafe NativeBuffer3* buffer;

    private void Destruct()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        if (buffer != null)
        {
            Module1.det(buffer);
            NativeBuffer3* pointer = buffer;
            void* result;
            if (pointer != null)
            {
                result = Module1.a(pointer, 1u);
            }
            else
            {
                result = null;
            }
            buffer = null;
        }
    }

    protected virtual void Dispose53([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose53(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Holds a CopyableSlotValue pointer. ToNativePointer hands that pointer to Module1.b.
/// </summary>
internal class NativeMapping : IDisposable
{
    private unsafe CopyableSlotValue* slot;

    private void Destruct()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        CopyableSlotValue* pointer = slot;
        void* result;
        if (pointer != null)
        {
            result = Module1.a(pointer, 1u);
            slot = null;
        }
        else
        {
            result = null;
        }
    }

    [SpecialName]
    public unsafe static am8* ToNativePointer(NativeMapping wrapper)
    {
        // Module1.b also serves NativeHeap; the overload is chosen by the pointer's static type,
        // here CopyableSlotValue*.
        am8* result = Module1.b(wrapper.slot);
        return result;
    }

    protected virtual void Dispose39([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose39(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Same two-call release of a NativeBuffer3 pointer as NativeBlob, reached through Dispose49.
/// </summary>
internal class NativeChannel2 : IDisposable
{
    private unsafe NativeBuffer3* buffer;

    private void Destruct()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        if (buffer != null)
        {
            Module1.det(buffer);
            NativeBuffer3* pointer = buffer;
            void* result;
            if (pointer != null)
            {
                result = Module1.a(pointer, 1u);
            }
            else
            {
                result = null;
            }
            buffer = null;
        }
    }

    protected virtual void Dispose49([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose49(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Same two-call release of a NativeBuffer3 pointer as NativeBlob, reached through Dispose66.
/// </summary>
internal class NativeSink : IDisposable
{
    private unsafe NativeBuffer3* buffer;

    private void Destruct()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        if (buffer != null)
        {
            Module1.det(buffer);
            NativeBuffer3* pointer = buffer;
            void* result;
            if (pointer != null)
            {
                result = Module1.a(pointer, 1u);
            }
            else
            {
                result = null;
            }
            buffer = null;
        }
    }

    protected virtual void Dispose66([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose66(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Same two-call release of a NativeBuffer3 pointer as NativeBlob, reached through Dispose48.
/// </summary>
internal class NativeFeed : IDisposable
{
    private unsafe NativeBuffer3* buffer;

    private void Destruct()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        if (buffer != null)
        {
            // As in the other buffer holders, Module1.det comes before Module1.a, and the field is
            // reset only once both calls have returned.
            Module1.det(buffer);
            NativeBuffer3* pointer = buffer;
            void* result;
            if (pointer != null)
            {
                result = Module1.a(pointer, 1u);
            }
            else
            {
                result = null;
            }
            buffer = null;
        }
    }

    protected virtual void Dispose48([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose48(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Holds a CopyableBlockValue pointer with the single-call release, exposed through
/// ToNativePointer.
/// </summary>
internal class NativeHeap : IDisposable
{
    private unsafe CopyableBlockValue* block;

    private void Destruct()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        CopyableBlockValue* pointer = block;
        void* result;
        if (pointer != null)
        {
            result = Module1.a(pointer, 1u);
            block = null;
        }
        else
        {
            result = null;
        }
    }

    [SpecialName]
    public unsafe static jl* ToNativePointer(NativeHeap wrapper)
    {
        // Module1.b is picked here by the CopyableBlockValue* argument type. After disposal the
        // null block is passed on unchanged.
        jl* result = Module1.b(wrapper.block);
        return result;
    }

    protected virtual void Dispose64([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destruct();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        // Releases the block first; GC.SuppressFinalize runs only if that release returns
        // normally.
        this.Dispose64(true);
        GC.SuppressFinalize(this);
    }
}
