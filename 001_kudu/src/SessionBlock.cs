/*
 * Native-class value type fixed at 40 bytes. CopyFrom passes _this and rhs to Module1.a, and Reset
 * passes _this alone to the single-argument Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct SessionBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(SessionBlock* _this, SessionBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(SessionBlock* _this)
    {
        Module1.a(_this);
    }
}
