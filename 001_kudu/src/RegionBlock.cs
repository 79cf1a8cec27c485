/*
 * Native-class value type fixed at 32 bytes. CopyFrom uses the two-argument Module1.a, while Reset
 * passes _this to Module1.b instead.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 32)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct RegionBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(RegionBlock* _this, RegionBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(RegionBlock* _this)
    {
        // Reset goes to Module1.b, not to a Module1.a overload.
        Module1.b(_this);
    }
}
