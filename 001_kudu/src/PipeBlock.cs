/*
 * Native-class value type fixed at 40 bytes. CopyFrom gives both pointers to Module1.a, and Reset
 * gives only _this to the one-argument Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct PipeBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(PipeBlock* _this, PipeBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(PipeBlock* _this)
    {
        Module1.a(_this);
    }
}
