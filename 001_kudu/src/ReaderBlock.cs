/*
 * Public native-class value type fixed at 8 bytes. CopyFrom forwards both pointers to Module1.a,
 * and Reset forwards _this alone to the one-pointer Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ReaderBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(ReaderBlock* _this, ReaderBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(ReaderBlock* _this)
    {
        Module1.a(_this);
    }
}
