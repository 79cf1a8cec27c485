/*
 * Native-class value type fixed at 8 bytes. CopyFrom passes _this and rhs to the two-argument
 * Module1.a, and Reset passes _this alone to the one-argument overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CacheBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(CacheBlock* _this, CacheBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(CacheBlock* _this)
    {
        Module1.a(_this);
    }
}
