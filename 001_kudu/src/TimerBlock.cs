/*
 * Native-class value type with no set size, whose only member, CopyFrom, hands _this and rhs to
 * Module1.a.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct TimerBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(TimerBlock* _this, TimerBlock* rhs)
    {
        Module1.a(_this, rhs);
    }
}
