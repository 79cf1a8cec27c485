/*
 * A struct fixed at 40 bytes; its Assign and Release pass their pointers unchanged to Module1.a.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct TableBlock
{
    public static unsafe void Assign(TableBlock* target, TableBlock* source)
    {
        Module1.a(target, source);
    }

    public static unsafe void Release(TableBlock* block)
    {
        Module1.a(block);
    }
}
