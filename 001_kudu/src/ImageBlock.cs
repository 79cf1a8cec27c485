/*
 * Public native-class value type fixed at 8 bytes. CopyFrom forwards _this and rhs to Module1.a,
 * and Reset forwards _this alone to the single-argument Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ImageBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(ImageBlock* _this, ImageBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(ImageBlock* _this)
    {
        Module1.a(_this);
    }
}
