/*
 * Public native-class value type fixed at 8 bytes. CopyFrom hands _this and rhs to Module1.a, and
 * Reset hands _this alone to the single-pointer Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct ListBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(ListBlock* _this, ListBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(ListBlock* _this)
    {
        Module1.a(_this);
    }
}
