/*
 * Native-class value type with no set size; its lone CopyFrom forwards _this and rhs to Module1.a.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct ShapeBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(ShapeBlock* _this, ShapeBlock* rhs)
    {
        Module1.a(_this, rhs);
    }
}
