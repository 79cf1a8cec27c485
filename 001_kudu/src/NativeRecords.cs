/*
 * Declares opaque, fixed-size value types whose copy and teardown are handed to overloads of
 * Module1.a, and disposable classes that each hold one pointer to such a native object. In each
 * owner, Dispose calls ReleaseResources(true), which reaches FreeNative, and then stops the
 * runtime from finalizing the object. FreeNative passes a non-null pointer to Module1.a with the
 * argument 1u and then clears the field, so any later release finds null and does nothing. The
 * NativeBuffer3 owners first pass the pointer to Module1.det before that step. The static
 * ToNativePointer helpers turn an owner's stored pointer into a pointer of another native type.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Windows;
using System.Runtime.CompilerServices;

/// <summary>
/// Declares no fields, only a fixed size of 40 bytes, so managed code never reads its contents;
/// sizeof gives 40, and stepping a pointer to this type by one element moves 40 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40), MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
internal struct NativeRecordLarge
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeRecordLarge* destination, NativeRecordLarge* source)
    {
        // The copy works on raw pointers, so both must point at valid 40-byte blocks; the matching
        // Module1.a overload is picked by the pointer types.
        Module1.a(destination, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeRecordLarge* instance)
    {
        // Teardown takes only the instance pointer; the one-argument overload, chosen by pointer
        // type, does the work.
        Module1.a(instance);
    }
}
/// <summary>
/// An 8-byte opaque record, one fifth the size of the 40-byte records, and public unlike most of
/// the other records here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public struct NativeRecordSmall
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeRecordSmall* destination, NativeRecordSmall* source)
    {
        Module1.a(destination, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeRecordSmall* instance)
    {
        Module1.a(instance);
    }
}
/// <summary>
/// Same 40-byte opaque shape and copy and teardown pattern as NativeRecordLarge; only the pointer
/// type, and so the Module1.a overload reached, differs.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct NativeRecordWide
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeRecordWide* destination, NativeRecordWide* source)
    {
        Module1.a(destination, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeRecordWide* instance)
    {
        Module1.a(instance);
    }
}
/// <summary>
/// No StructLayout size is given and only a copy is declared, so no teardown for this type can be
/// reached through this struct.
/// </summary>
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct NativeCopyOnlyA
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeCopyOnlyA* destination, NativeCopyOnlyA* source)
    {
        Module1.a(destination, source);
    }
}
/// <summary>
/// Another 40-byte opaque record with paired copy and teardown forwarded by pointer type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct NativeRecordMedium
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeRecordMedium* destination, NativeRecordMedium* source)
    {
        Module1.a(destination, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeRecordMedium* instance)
    {
        Module1.a(instance);
    }
}
[StructLayout(LayoutKind.Sequential, Size = 40), MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
internal struct NativeRecordAlpha
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeRecordAlpha* destination, NativeRecordAlpha* source)
    {
        Module1.a(destination, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeRecordAlpha* instance)
    {
        Module1.a(instance);
    }
}
/// <summary>
/// Owns one native NativeHandleSmall object through a raw pointer and releases it on Dispose.
/// </summary>
internal class NativeResourceQt : IDisposable
{
    /// <summary>
    /// The only state this class keeps; a null value means nothing is held or it was already
    /// released.
    /// </summary>
    private unsafe NativeHandleSmall* nativeObject;

    /// <summary>
    /// Used on the disposing path; it adds nothing beyond FreeNative.
    /// </summary>
    private void Destruct()
    {
        this.FreeNative();
    }

    private unsafe void FreeNative()
    {
        // FreeNative here clears the field after deleting, so a second Dispose finds it null and
        // does not pass the already freed pointer to the delete call again.
        NativeHandleSmall* handle = nativeObject;
        void* result;

        // A null pointer is not passed on; for example, a second Dispose finds the field null,
        // sets result to null, and skips the call.
        if (handle != null)
            result = Module1.a(handle, 1u);
        else
            result = null;

        // Cleared whether or not a release happened, so the object always ends up holding nothing.
        nativeObject = null;
    }

    /// <summary>
    /// Static helper taking the owner itself; it reads owner.nativeObject, so a null owner throws
    /// NullReferenceException before any native call.
    /// </summary>
    [SpecialName]
    public unsafe static NativeQtTarget* ToNativePointer(NativeResourceQt owner)
    {
        // Converts the stored pointer to the NativeQtTarget type through Module1.dcr; after
        // Dispose the field is null, so the value passed is null.
        NativeQtTarget* pointer = Module1.dcr(owner.nativeObject);
        return pointer;
    }

    /// <summary>
    /// Both branches end in FreeNative, so a true or false flag releases the same native object.
    /// </summary>
    protected virtual void ReleaseResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            this.Destruct();
        else
            this.FreeNative();
    }

    public void Dispose()
    {
        this.ReleaseResources(true);
        // Runs after the release so the runtime does not also finalize this already released
        // object.
        System.GC.SuppressFinalize(this);
    }
}
/// <summary>
/// The 8-byte value type that NativeResourceQt points to, with copy and teardown forwarded like the
/// records above.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
public struct NativeHandleSmall
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeHandleSmall* destination, NativeHandleSmall* source)
    {
        Module1.a(destination, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeHandleSmall* instance)
    {
        Module1.a(instance);
    }
}
/// <summary>
/// Same ownership pattern as NativeResourceQt, holding a NativeHandleValue2 pointer instead.
/// </summary>
internal class NativeResourceJo : IDisposable
{
    private unsafe NativeHandleValue2* nativeObject;

    private void Destruct()
    {
        this.FreeNative();
    }

    private unsafe void FreeNative()
    {
        // A local copy is taken so the null test and the call use the same pointer value.
        NativeHandleValue2* handle = nativeObject;
        void* result;

        if (handle != null)
            result = Module1.a(handle, 1u);
        else
            result = null;

        // Clearing the field here keeps a repeated Dispose from passing the same pointer to
        // Module1.a twice.
        nativeObject = null;
    }

    [SpecialName]
    public unsafe static NativeJoTarget* ToNativePointer(NativeResourceJo owner)
    {
        // Converts through Module1.b, which is also used by NativeResourceAsq; the overload is
        // chosen by the stored pointer type.
        NativeJoTarget* pointer = Module1.b(owner.nativeObject);
        return pointer;
    }

    protected virtual void ReleaseResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            this.Destruct();
        else
            this.FreeNative();
    }

    public void Dispose()
    {
        this.ReleaseResources(true);
        System.GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Owns a NativeBuffer3 pointer and releases it in two native steps instead of one.
/// </summary>
internal class NativeResourceAwaOwned : IDisposable
{
    private unsafe NativeBuffer3* nativeObject;

    private void Destruct()
    {
        this.FreeNative();
    }

    private unsafe void FreeNative()
    {
        // The outer check wraps both steps, so when the field is null neither Module1.det nor
        // Module1.a is reached.
        if (nativeObject != null)
        {
            // Module1.det runs before the pointer is passed to Module1.a with 1u; this order is
            // kept in every NativeBuffer3 owner.
            Module1.det(nativeObject);
            NativeBuffer3* buffer = nativeObject;
            void* result;

            // This inner test repeats the outer one; inside the block the pointer is already known
            // to be non-null.
            if (buffer != null)
                result = Module1.a(buffer, 1u);
            else
                result = null;

            // Cleared only inside the block, after both native calls; a second call then skips the
            // whole block.
            nativeObject = null;
        }
    }

    protected virtual void ReleaseResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            this.Destruct();
        else
            this.FreeNative();
    }

    public void Dispose()
    {
        this.ReleaseResources(true);
        System.GC.SuppressFinalize(this);
    }
}

/// <summary>
/// The 8-byte value type that NativeResourceJo points to.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass]
public struct NativeHandleValue2
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeHandleValue2* destination, NativeHandleValue2* source)
    {
        Module1.a(destination, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeHandleValue2* instance)
    {
        Module1.a(instance);
    }
}
/// <summary>
/// A 40-byte opaque record, built like the others, with copy and teardown.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40), MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
internal struct NativeRecordBeta
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeRecordBeta* destination, NativeRecordBeta* source)
    {
        Module1.a(destination, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeRecordBeta* instance)
    {
        Module1.a(instance);
    }
}
/// <summary>
/// Copy only, with no declared size, like NativeCopyOnlyA.
/// </summary>
[DebugInfoInPDB, NativeCppClass, MiscellaneousBits(64)]
internal struct NativeCopyOnlyB
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeCopyOnlyB* destination, NativeCopyOnlyB* source)
    {
        Module1.a(destination, source);
    }
}
[DebugInfoInPDB, NativeCppClass, MiscellaneousBits(64)]
internal struct NativeCopyOnlyC
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeCopyOnlyC* destination, NativeCopyOnlyC* source)
    {
        Module1.a(destination, source);
    }
}
/// <summary>
/// Owns a NativeHandleRef pointer with the single-step release used by NativeResourceQt.
/// </summary>
internal class NativeResourceArn : IDisposable
{
    private unsafe NativeHandleRef* nativeObject;

    private void Destruct()
    {
        this.FreeNative();
    }

    private unsafe void FreeNative()
    {
        NativeHandleRef* handle = nativeObject;
        void* result;

        if (handle != null)
            result = Module1.a(handle, 1u);
        else
            result = null;

        // After this, ToNativePointer sees a null field for this owner.
        nativeObject = null;
    }

    [SpecialName]
    public unsafe static NativeArnTarget* ToNativePointer(NativeResourceArn owner)
    {
        // Converts through Module1.dcu to a NativeArnTarget pointer.
        NativeArnTarget* pointer = Module1.dcu(owner.nativeObject);
        return pointer;
    }

    protected virtual void ReleaseResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            this.Destruct();
        else
            this.FreeNative();
    }

    public void Dispose()
    {
        this.ReleaseResources(true);
        System.GC.SuppressFinalize(this);
    }
}
/// <summary>
/// The 8-byte value type held by NativeResourceArn.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
public struct NativeHandleRef
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeHandleRef* destination, NativeHandleRef* source)
    {
        Module1.a(destination, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeHandleRef* instance)
    {
        Module1.a(instance);
    }
}
/// <summary>
/// Owns a NativeAsqObject pointer and releases it in one step.
/// </summary>
internal class NativeResourceAsq : IDisposable
{
    private unsafe NativeAsqObject* nativeObject;

    private void Destruct()
    {
        this.FreeNative();
    }

    private unsafe void FreeNative()
    {
        // A null field sends result to null and makes no native call, so releasing twice is
        // harmless.
        NativeAsqObject* handle = nativeObject;
        void* result;

        if (handle != null)
            result = Module1.a(handle, 1u);
        else
            result = null;

        nativeObject = null;
    }

    [SpecialName]
    public unsafe static NativeAsqTarget* ToNativePointer(NativeResourceAsq owner)
    {
        // Uses the same Module1.b name as NativeResourceJo; the NativeAsqObject pointer type
        // selects the overload.
        NativeAsqTarget* pointer = Module1.b(owner.nativeObject);
        return pointer;
    }

    protected virtual void ReleaseResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            this.Destruct();
        else
            this.FreeNative();
    }

    public void Dispose()
    {
        this.ReleaseResources(true);
        System.GC.SuppressFinalize(this);
    }
}
/// <summary>
/// A second NativeBuffer3 owner whose release matches NativeResourceAwaOwned step by step.
/// </summary>
internal class NativeResourceAwaB : IDisposable
{
    private unsafe NativeBuffer3* nativeObject;

    private void Destruct()
    {
        this.FreeNative();
    }

    private unsafe void FreeNative()
    {
        if (nativeObject != null)
        {
            // The Module1.det step must come first; Module1.a is called only after it returns.
            Module1.det(nativeObject);
            NativeBuffer3* buffer = nativeObject;
            void* result;

            if (buffer != null)
                result = Module1.a(buffer, 1u);
            else
                result = null;

            nativeObject = null;
        }
    }

    protected virtual void ReleaseResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            this.Destruct();
        else
            this.FreeNative();
    }

    public void Dispose()
    {
        this.ReleaseResources(true);
        System.GC.SuppressFinalize(this);
    }
}
/// <summary>
/// A 40-byte opaque record with paired copy and teardown.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct NativeRecordGamma
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeRecordGamma* destination, NativeRecordGamma* source)
    {
        Module1.a(destination, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeRecordGamma* instance)
    {
        Module1.a(instance);
    }
}
/// <summary>
/// Copy only, with no size given, like the other NativeCopyOnly types.
/// </summary>
[MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
internal struct NativeCopyOnlyD
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeCopyOnlyD* destination, NativeCopyOnlyD* source)
    {
        Module1.a(destination, source);
    }
}
/// <summary>
/// Another NativeBuffer3 owner with the same two-step release.
/// </summary>
internal class NativeResourceAwaC : IDisposable
{
    private unsafe NativeBuffer3* nativeObject;

    private void Destruct()
    {
        this.FreeNative();
    }

    private unsafe void FreeNative()
    {
        if (nativeObject != null)
        {
            Module1.det(nativeObject);
            NativeBuffer3* buffer = nativeObject;
            void* result;

            if (buffer != null)
                result = Module1.a(buffer, 1u);
            else
                result = null;

            nativeObject = null;
        }
    }

    protected virtual void ReleaseResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            this.Destruct();
        else
            this.FreeNative();
    }

    public void Dispose()
    {
        this.ReleaseResources(true);
        System.GC.SuppressFinalize(this);
    }
}
/// <summary>
/// The fourth NativeBuffer3 owner; these owners differ only in their class names.
/// </summary>
internal class NativeResourceAwaD : IDisposable
{
    private unsafe NativeBuffer3* nativeObject;

    private void Destruct()
    {
        this.FreeNative();
    }

    private unsafe void FreeNative()
    {
        if (nativeObject != null)
        {
            // Same ordering as the other NativeBuffer3 owners: Module1.det first, then Module1.a
            // with 1u, then the field is cleared.
            Module1.det(nativeObject);
            NativeBuffer3* buffer = nativeObject;
            void* result;

            if (buffer != null)
                result = Module1.a(buffer, 1u);
            else
                result = null;

            nativeObject = null;
        }
    }

    protected virtual void ReleaseResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            this.Destruct();
        else
            this.FreeNative();
    }

    public void Dispose()
    {
        this.ReleaseResources(true);
        System.GC.SuppressFinalize(this);
    }
}
/// <summary>
/// Owns a NativeHandle3 pointer with single-step release and a pointer conversion helper.
/// </summary>
internal class NativeResourceG0 : IDisposable
{
    private unsafe NativeHandle3* nativeObject;

    private void Destruct()
    {
        this.FreeNative();
    }

    private unsafe void FreeNative()
    {
        NativeHandle3* handle = nativeObject;
        void* result;

        if (handle != null)
            result = Module1.a(handle, 1u);
        else
            result = null;

        // Leaves the owner empty, so a repeated Dispose or ReleaseResources call makes no native
        // call.
        nativeObject = null;
    }

    [SpecialName]
    public unsafe static NativeG0Target* ToNativePointer(NativeResourceG0 owner)
    {
        // Converts through Module1.dcx to a NativeG0Target pointer; the stored pointer is passed
        // unchanged and may be null.
        NativeG0Target* pointer = Module1.dcx(owner.nativeObject);
        return pointer;
    }

    protected virtual void ReleaseResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            this.Destruct();
        else
            this.FreeNative();
    }

    /// <summary>
    /// The public release entry, the same as in every owner here: release, then suppress
    /// finalization.
    /// </summary>
    public void Dispose()
    {
        this.ReleaseResources(true);
        System.GC.SuppressFinalize(this);
    }
}
