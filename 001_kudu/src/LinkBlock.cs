/*
 * Native-class value type with no set size, whose CopyFrom passes _this then rhs on to Module1.a.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct LinkBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(LinkBlock* _this, LinkBlock* rhs)
    {
        Module1.a(_this, rhs);
    }
}
