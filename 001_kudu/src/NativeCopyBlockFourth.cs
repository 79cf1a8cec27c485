/*
 * Declares an opaque 40-byte native value type whose copying and releasing are handed, as raw
 * pointers, to overloads of Module1.a.
 */
using System.Runtime.InteropServices;
using System;

/// <summary>
/// No fields are declared, so Size alone reserves the 40 bytes of storage.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=40)]
[System.Runtime.CompilerServices.NativeCppClassAttribute()]
[Microsoft.VisualC.DebugInfoInPDBAttribute()]
[Microsoft.VisualC.MiscellaneousBits((UInt16)64)]

    struct NativeCopyBlockFourth
    {
        [System.Runtime.CompilerServices.SpecialName()]
        public static unsafe void CopyFrom(NativeCopyBlockFourth* _Dst, NativeCopyBlockFourth* _Src)
        {
            Module1.a(_Dst, _Src);
        }

        [System.Runtime.CompilerServices.SpecialName()]
        public static unsafe void Release(NativeCopyBlockFourth* _Dst)
        {
            Module1.a(_Dst);
        }
    }
