/*
 * Native-class value type with no set size, whose CopyFrom hands _this and then rhs to Module1.a.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct BitmapBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(BitmapBlock* _this, BitmapBlock* rhs)
    {
        Module1.a(_this, rhs);
    }
}
