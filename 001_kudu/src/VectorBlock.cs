/*
 * Native-class value type fixed at 40 bytes. CopyFrom forwards _this and rhs to Module1.a, and
 * Reset forwards _this alone to the single-pointer Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct VectorBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(VectorBlock* _this, VectorBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(VectorBlock* _this)
    {
        Module1.a(_this);
    }
}
