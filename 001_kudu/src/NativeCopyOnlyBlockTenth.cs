/*
 * Declares a native value type with no declared size and only a pointer-based copy, which passes
 * destination and source to Module1.a.
 */
using System;

[System.Runtime.CompilerServices.NativeCppClassAttribute()]
[Microsoft.VisualC.DebugInfoInPDBAttribute()]
[Microsoft.VisualC.MiscellaneousBits((UInt16)64)]

    struct NativeCopyOnlyBlockTenth
    {
        [System.Runtime.CompilerServices.SpecialName()]
        public static unsafe void CopyFrom(NativeCopyOnlyBlockTenth* _Dst, NativeCopyOnlyBlockTenth* _Src)
        {
            Module1.a(_Dst, _Src);
        }
    }
