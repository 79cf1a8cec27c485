// Stands in for the native half of the bridge: the pieces of the C++ runtime, boost and the C++/CLI
// runtime whose contents the stand-in's own functions read and write (gcroot handles, reference
// count blocks, strings). Every other native type stays opaque.
using System;
using System.Runtime.InteropServices;

namespace msclr
{
    /// <summary>
    /// gcroot: keeps a managed object reachable from native memory through a GCHandle.
    /// </summary>
    internal struct GcRoot
    {
        internal IntPtr handle;
    }

    /// <summary>
    /// A gcroot whose GCHandle is weak, so the native holder does not keep the managed object alive.
    /// </summary>
    internal struct WeakReferenceHandle
    {
        internal IntPtr handle;
    }
}

namespace std
{
    /// <summary>
    /// The count block of a shared pointer. _Weaks counts the weak references plus one for all the
    /// strong ones together; the block is freed when it reaches zero.
    /// </summary>
    internal struct _Ref_count_base
    {
        internal int _Uses;
        internal int _Weaks;
    }

    /// <summary>
    /// A string: its UTF-16 characters in a block from Marshal.AllocHGlobal, and their count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct NativeString
    {
        internal IntPtr data;
        internal int length;
    }

    /// <summary>
    /// A narrow-character string: single-byte characters in a block from Marshal.AllocHGlobal.
    /// </summary>
    internal struct NativeCharString
    {
        internal IntPtr data;
        internal uint length;
    }
}

namespace boost.detail
{
    /// <summary>
    /// The count block behind a boost shared pointer; weak_count_ holds one for all the strong
    /// references together, and the block is freed when it reaches zero.
    /// </summary>
    internal struct sp_counted_base
    {
        internal int use_count_;
        internal int weak_count_;
    }

    /// <summary>
    /// The count half of a boost shared pointer: the block it holds a reference on, or null.
    /// </summary>
    internal unsafe struct shared_count
    {
        internal sp_counted_base* pi_;
    }
}
