/*
 * Public native-class value type fixed at 8 bytes. CopyFrom gives _this and rhs to Module1.a, and
 * Reset gives _this alone to the one-argument Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SocketBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(SocketBlock* _this, SocketBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(SocketBlock* _this)
    {
        Module1.a(_this);
    }
}
