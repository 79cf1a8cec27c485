/*
 * Native-class value type with no set size, whose CopyFrom hands _this and then rhs to Module1.a.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct PathBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(PathBlock* _this, PathBlock* rhs)
    {
        Module1.a(_this, rhs);
    }
}
