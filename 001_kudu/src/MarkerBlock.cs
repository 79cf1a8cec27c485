/*
 * Native-class value type fixed at 8 bytes. CopyFrom uses the two-argument Module1.a, but Reset
 * uses Module1.b rather than a Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct MarkerBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(MarkerBlock* _this, MarkerBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(MarkerBlock* _this)
    {
        // Reset goes to Module1.b, unlike CopyFrom above.
        Module1.b(_this);
    }
}
