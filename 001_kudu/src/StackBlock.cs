/*
 * Public native-class value type fixed at 8 bytes. CopyFrom hands both pointers to Module1.a, and
 * Reset hands only _this to the single-pointer Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct StackBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(StackBlock* _this, StackBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(StackBlock* _this)
    {
        Module1.a(_this);
    }
}
