/*
 * Declares opaque value types that stand for native objects, and disposable wrappers that each own
 * a pointer to one such object. The value types declare no fields: their size comes only from
 * StructLayout (40 or 8 bytes), and their static Copy and Destroy pass pointers to the Module1.a
 * overload for that pointer type. Each wrapper keeps one native pointer, offers a static getter
 * that passes it to a Module1 routine, and releases it through one chain: Dispose calls the
 * virtual DisposeN(true), which reaches ReleaseNative by way of DisposeManaged. ReleaseNative
 * clears the field, so later releases find null and do nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Holds 40 bytes with no declared fields, so managed code can only reach it through pointers and
/// cannot read its contents.
/// </summary>
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct NativeBuffer4
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeBuffer4* target, NativeBuffer4* source)
    {
        // The pointer type chooses which Module1.a overload runs, so each struct below reaches its
        // own overload even though every call has the same text.
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeBuffer4* target)
    {
        // This is the one-pointer overload for this type, unlike the two-pointer overload that
        // Copy uses.
        Module1.a(target);
    }
}


[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct NativeVector
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeVector* target, NativeVector* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeVector* target)
    {
        Module1.a(target);
    }
}


/// <summary>
/// Unlike the 40-byte internal structs above, this one is public and pointer-sized, at 8 bytes.
/// </summary>
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeHandle3
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeHandle3* target, NativeHandle3* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeHandle3* target)
    {
        Module1.a(target);
    }
}


/// <summary>
/// Owns a single NativeCursor4 pointer until it is disposed; the pointer is null after release.
/// </summary>
internal class CursorHolder : IDisposable
{
    // Fields
    private unsafe NativeCursor4* cursor;

    // Methods
    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        // The pointer is copied to a local so the field can be cleared before the native call, and
        // the saved value is still passed on.
        NativeCursor4* current = this.cursor;
        if (current != null)
        {
            // The field is cleared before Module1.a runs. A second Dispose then sees null and
            // skips the call, even if the first call threw.
            this.cursor = null;
            Module1.a(current, 1u);
        }
    }

    [SpecialName]
    public unsafe static NativePosition* GetCurrent(CursorHolder holder)
    {
        // The holder is not null-checked, so a null holder throws NullReferenceException. After
        // Dispose the field is null, and that null pointer is what reaches Module1.dcy.
        return Module1.dcy(holder.cursor);
    }

    /// <summary>
    /// Both branches end in ReleaseNative, since DisposeManaged only forwards to it. The flag
    /// therefore changes the path but not the result. U1 marshals the bool as one byte.
    /// </summary>
    protected virtual void Dispose73([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DisposeManaged();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose73(true);
        // This runs only after the release returns without throwing. It tells the runtime not to
        // finalize this object.
        GC.SuppressFinalize(this);
    }
}


/// <summary>
/// Releases its buffer in two native steps, and clears the field only after both steps are done.
/// </summary>
internal class StreamHolder2 : IDisposable
{
    // Fields
    private unsafe NativeBuffer3* buffer;

    // Methods
    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        if (this.buffer != null)
        {
            // Module1.det is called on the buffer before Module1.a(current, 1u), and the field
            // still points at the buffer during both calls.
            Module1.det(this.buffer);
            NativeBuffer3* current = this.buffer;
            if (current != null)
            {
                Module1.a(current, 1u);
            }
            // The field is cleared last, so if either call throws, the pointer stays set and a
            // later Dispose tries the whole sequence again.
            this.buffer = null;
        }
    }

    protected virtual void Dispose42([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DisposeManaged();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose42(true);
        GC.SuppressFinalize(this);
    }
}


[DebugInfoInPDB]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(64)]
public struct NativeCursor4
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeCursor4* target, NativeCursor4* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeCursor4* target)
    {
        Module1.a(target);
    }
}


[DebugInfoInPDB]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[MiscellaneousBits(64)]
internal struct NativeEntry
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeEntry* target, NativeEntry* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeEntry* target)
    {
        Module1.a(target);
    }
}


[MiscellaneousBits(64)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[DebugInfoInPDB]
internal struct NativeRange
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeRange* target, NativeRange* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeRange* target)
    {
        Module1.a(target);
    }
}


[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct NativeNode3
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeNode3* target, NativeNode3* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeNode3* target)
    {
        Module1.a(target);
    }
}


[DebugInfoInPDB]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[MiscellaneousBits(64)]
internal struct NativeTable
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeTable* target, NativeTable* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeTable* target)
    {
        Module1.a(target);
    }
}


[StructLayout(LayoutKind.Sequential, Size = 40)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct NativeQueue
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeQueue* target, NativeQueue* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeQueue* target)
    {
        Module1.a(target);
    }
}


[DebugInfoInPDB]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[MiscellaneousBits(64)]
internal struct NativeSpan2
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeSpan2* target, NativeSpan2* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeSpan2* target)
    {
        Module1.a(target);
    }
}


[DebugInfoInPDB]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[MiscellaneousBits(64)]
internal struct NativeToken
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeToken* target, NativeToken* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeToken* target)
    {
        Module1.a(target);
    }
}


[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct NativeLabel
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeLabel* target, NativeLabel* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeLabel* target)
    {
        Module1.a(target);
    }
}


/// <summary>
/// This struct has no StructLayout size and only a Copy method. There is no Destroy here, unlike
/// the other native structs in this file.
/// </summary>
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct NativeRef3
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeRef3* target, NativeRef3* source)
    {
        Module1.a(target, source);
    }
}


/// <summary>
/// Follows the same pattern as CursorHolder but holds a NativeIterator pointer. It releases through
/// Module1.a(current, 1u) after clearing the field.
/// </summary>
internal class IteratorHolder : IDisposable
{
    // Fields
    private unsafe NativeIterator* iterator;

    // Methods
    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        NativeIterator* current = this.iterator;
        if (current != null)
        {
            this.iterator = null;
            Module1.a(current, 1u);
        }
    }

    [SpecialName]
    public unsafe static NativeItem* GetItem(IteratorHolder holder)
    {
        // The holder is not null-checked here either. After disposal the null iterator pointer is
        // passed to Module1.dcz unchanged.
        return Module1.dcz(holder.iterator);
    }

    protected virtual void Dispose14([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DisposeManaged();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose14(true);
        GC.SuppressFinalize(this);
    }
}


/// <summary>
/// Has the same field type and release order as StreamHolder2: det, then a, and the field is
/// cleared afterwards.
/// </summary>
internal class SessionHolder2 : IDisposable
{
    // Fields
    private unsafe NativeBuffer3* buffer;

    // Methods
    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        if (this.buffer != null)
        {
            Module1.det(this.buffer);
            NativeBuffer3* current = this.buffer;
            if (current != null)
            {
                Module1.a(current, 1u);
            }
            this.buffer = null;
        }
    }

    protected virtual void Dispose22([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DisposeManaged();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose22(true);
        GC.SuppressFinalize(this);
    }
}


/// <summary>
/// Pointer-sized, public value type whose address IteratorHolder keeps and releases.
/// </summary>
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeIterator
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeIterator* target, NativeIterator* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeIterator* target)
    {
        Module1.a(target);
    }
}


[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct NativeSlot
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeSlot* target, NativeSlot* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeSlot* target)
    {
        Module1.a(target);
    }
}


/// <summary>
/// Owns a NativeContext2 pointer and clears it before releasing it, the same way as the holders
/// above.
/// </summary>
internal class ContextWrapper : IDisposable
{
    // Fields
    private unsafe NativeContext2* context;

    // Methods
    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        NativeContext2* current = this.context;
        if (current != null)
        {
            this.context = null;
            Module1.a(current, 1u);
        }
    }

    [SpecialName]
    public unsafe static NativeSettings* GetSettings(ContextWrapper wrapper)
    {
        // No state is checked. Whatever pointer Module1.dda returns for the stored context is
        // passed straight back, including when the context is null after disposal.
        return Module1.dda(wrapper.context);
    }

    protected virtual void Dispose3([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DisposeManaged();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose3(true);
        GC.SuppressFinalize(this);
    }
}


/// <summary>
/// An 8-byte public value type; ContextWrapper holds a pointer to one.
/// </summary>
[MiscellaneousBits(64)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
public struct NativeContext2
{
    // Methods
    [SpecialName]
    public unsafe static void Copy(NativeContext2* target, NativeContext2* source)
    {
        Module1.a(target, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeContext2* target)
    {
        Module1.a(target);
    }
}


/// <summary>
/// Owns a NativeSlot4 pointer. Dispose16 and ReleaseNative follow the same clear-then-release order
/// as ContextWrapper.
/// </summary>
internal class ResultWrapper : IDisposable
{
    // Fields
    private unsafe NativeSlot4* slot;

    // Methods
    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        NativeSlot4* current = this.slot;
        if (current != null)
        {
            this.slot = null;
            Module1.a(current, 1u);
        }
    }

    [SpecialName]
    public unsafe static NativeReport* GetReport(ResultWrapper wrapper)
    {
        // The slot pointer goes to Module1.ddb as stored, so calling this after Dispose passes
        // null.
        return Module1.ddb(wrapper.slot);
    }

    protected virtual void Dispose16([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DisposeManaged();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose16(true);
        // Finalization is suppressed only after Dispose16(true) returns. If the release throws,
        // this call is skipped.
        GC.SuppressFinalize(this);
    }
}
