/*
 * Public native-class value type fixed at 8 bytes. CopyFrom sends both pointers to Module1.a, and
 * Reset sends only _this to the one-argument Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[MiscellaneousBits(64)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
public struct IndexBlock2
{
    [SpecialName]
    public unsafe static void CopyFrom(IndexBlock2* _this, IndexBlock2* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(IndexBlock2* _this)
    {
        Module1.a(_this);
    }
}
