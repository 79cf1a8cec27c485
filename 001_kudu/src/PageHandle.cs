/*
 * An 8-byte struct whose Assign and Release hand their pointer arguments unchanged to the two
 * Module1.a overloads.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PageHandle
{
    public static unsafe void Assign(PageHandle* target, PageHandle* source)
    {
        Module1.a(target, source);
    }

    public static unsafe void Release(PageHandle* handle)
    {
        Module1.a(handle);
    }
}
