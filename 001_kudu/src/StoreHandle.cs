/*
 * An 8-byte struct; its Assign and Release forward their pointer arguments to Module1.a.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct StoreHandle
{
    public static unsafe void Assign(StoreHandle* target, StoreHandle* source)
    {
        Module1.a(target, source);
    }

    public static unsafe void Release(StoreHandle* handle)
    {
        Module1.a(handle);
    }
}
