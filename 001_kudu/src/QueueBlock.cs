/*
 * Public native-class value type fixed at 8 bytes. CopyFrom sends _this and rhs to Module1.a, and
 * Reset sends _this alone to the single-argument Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct QueueBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(QueueBlock* _this, QueueBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(QueueBlock* _this)
    {
        Module1.a(_this);
    }
}
