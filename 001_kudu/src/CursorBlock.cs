/*
 * Native-class value type fixed at 8 bytes. Unlike most sibling blocks, both CopyFrom and Reset
 * forward to Module1.b overloads, CopyFrom with _this and rhs and Reset with _this alone.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[DebugInfoInPDB]
public struct CursorBlock
{
    [SpecialName]
    public unsafe static void CopyFrom(CursorBlock* _this, CursorBlock* rhs)
    {
        Module1.b(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(CursorBlock* _this)
    {
        Module1.b(_this);
    }
}
