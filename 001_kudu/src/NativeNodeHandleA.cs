/*
 * Public native-class value type fixed at 8 bytes. CopyFrom forwards _this and rhs to Module1.a,
 * and Reset forwards _this alone to the single-pointer Module1.a overload.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
public struct NativeNodeHandleA
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeNodeHandleA* _this, NativeNodeHandleA* rhs)
    {
        Module1.a(_this, rhs);
    }

    [SpecialName]
    public unsafe static void Reset(NativeNodeHandleA* _this)
    {
        Module1.a(_this);
    }
}
