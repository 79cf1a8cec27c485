/*
 * A struct held at 40 bytes by its layout attribute; Assign and Release each forward their
 * pointers to Module1.a.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct RecordBlock
{
    public static unsafe void Assign(RecordBlock* target, RecordBlock* source)
    {
        Module1.a(target, source);
    }

    public static unsafe void Release(RecordBlock* block)
    {
        Module1.a(block);
    }
}
