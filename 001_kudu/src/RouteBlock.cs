/*
 * Native-class value type with no set size, whose CopyFrom hands _this then rhs to Module1.a.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct RouteBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(RouteBlock* _this, RouteBlock* rhs)
    {
        Module1.a(_this, rhs);
    }
}
