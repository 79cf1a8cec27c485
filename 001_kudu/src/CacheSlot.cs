/*
 * A struct fixed at 40 bytes by its layout attribute; Assign and Release pass their pointers
 * unchanged to Module1.a.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CacheSlot
{
    public static unsafe void Assign(CacheSlot* target, CacheSlot* source)
    {
        Module1.a(target, source);
    }

    public static unsafe void Release(CacheSlot* slot)
    {
        Module1.a(slot);
    }
}
