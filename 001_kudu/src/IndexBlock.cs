/*
 * A struct fixed at 40 bytes whose Assign and Release forward their pointer arguments to
 * Module1.a.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct IndexBlock
{
    public static unsafe void Assign(IndexBlock* target, IndexBlock* source)
    {
        Module1.a(target, source);
    }

    public static unsafe void Release(IndexBlock* block)
    {
        Module1.a(block);
    }
}
