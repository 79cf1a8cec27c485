/*
 * Native-class value type fixed at 28 bytes and marked UnsafeValueType. CopyFrom passes _this and
 * rhs to Module1.a, while Reset passes _this alone to Module1.ddz.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 28)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
[UnsafeValueType]
internal struct BufferBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(BufferBlock* _this, BufferBlock* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(BufferBlock* _this)
    {
        // Reset goes to Module1.ddz, not to a Module1.a overload as CopyFrom does.
        Module1.ddz(_this);
    }
}
