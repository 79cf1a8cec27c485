/*
 * Native-class value type with no set size, whose CopyFrom passes both pointers, _this first, to
 * Module1.a.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct SlotBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(SlotBlock* _this, SlotBlock* rhs)
    {
        Module1.a(_this, rhs);
    }
}
