/*
 * An 8-byte struct whose Assign and Release hand their pointers to the two Module1.a overloads
 * unchanged.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ValueHandle
{
    public static unsafe void Assign(ValueHandle* target, ValueHandle* source)
    {
        Module1.a(target, source);
    }

    public static unsafe void Release(ValueHandle* handle)
    {
        Module1.a(handle);
    }
}
