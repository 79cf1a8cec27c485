/*
 * Declares an opaque 40-byte native value type whose copying and releasing are handed, as raw
 * pointers, to overloads of Module1.a.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// No fields are declared, so Size alone reserves the 40 bytes of storage.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=40)]
[System.Runtime.CompilerServices.NativeCppClassAttribute()]
[Microsoft.VisualC.DebugInfoInPDBAttribute()]
[Microsoft.VisualC.MiscellaneousBits((UInt16)64)]

    struct NativeCopyBlockThird
    {
        [System.Runtime.CompilerServices.SpecialName()]
        public static unsafe void CopyFrom(NativeCopyBlockThird* _Dst, NativeCopyBlockThird* _Src)
        {
            Module1.a(_Dst, _Src);
        }

        [System.Runtime.CompilerServices.SpecialName()]
        public static unsafe void Release(NativeCopyBlockThird* _Dst)
        {
            Module1.a(_Dst);
        }
    }
