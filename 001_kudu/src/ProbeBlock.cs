/*
 * Native-class value type with no set size; CopyFrom passes _this and rhs, in that order, to
 * Module1.a.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct ProbeBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(ProbeBlock* _this, ProbeBlock* rhs)
    {
        Module1.a(_this, rhs);
    }
}
