/*
 * Native-class value type fixed at 28 bytes. CopyFrom hands _this and rhs to Module1.a, and Reset
 * hands _this alone to the single-pointer Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct ChannelBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(ChannelBlock* _this, ChannelBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(ChannelBlock* _this)
    {
        Module1.a(_this);
    }
}
