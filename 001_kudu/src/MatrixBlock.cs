/*
 * Native-class value type fixed at 40 bytes. CopyFrom passes _this and rhs to Module1.a, and Reset
 * passes _this alone to the one-argument Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct MatrixBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(MatrixBlock* _this, MatrixBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(MatrixBlock* _this)
    {
        Module1.a(_this);
    }
}
