/*
 * Native-class value type with no set size; CopyFrom forwards _this and rhs, in that order, to
 * Module1.a.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct ThreadBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(ThreadBlock* _this, ThreadBlock* rhs)
    {
        Module1.a(_this, rhs);
    }
}
