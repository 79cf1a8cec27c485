/*
 * Native-class value type with no set size; its only member, CopyFrom, forwards _this and rhs to
 * Module1.a.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct LockBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(LockBlock* _this, LockBlock* rhs)
    {
        Module1.a(_this, rhs);
    }
}
