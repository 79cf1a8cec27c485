/*
 * An 8-byte struct whose Assign and Release pass their pointers straight through to the matching
 * Module1.a overloads, which differ only in argument count.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CursorHandle
{
    public static unsafe void Assign(CursorHandle* target, CursorHandle* source)
    {
        Module1.a(target, source);
    }

    public static unsafe void Release(CursorHandle* handle)
    {
        Module1.a(handle);
    }
}
