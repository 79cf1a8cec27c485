/*
 * A 40-byte struct, sized by its layout attribute; its copy and release calls forward their
 * pointers to Module1.a.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct PageBlock
{
    public static unsafe void Assign(PageBlock* target, PageBlock* source)
    {
        Module1.a(target, source);
    }

    public static unsafe void Release(PageBlock* block)
    {
        Module1.a(block);
    }
}
