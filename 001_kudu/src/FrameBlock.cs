/*
 * Native-class value type fixed at 8 bytes. CopyFrom gives _this and rhs to Module1.a, and Reset
 * gives _this alone to the one-pointer Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct FrameBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(FrameBlock* _this, FrameBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(FrameBlock* _this)
    {
        Module1.a(_this);
    }
}
