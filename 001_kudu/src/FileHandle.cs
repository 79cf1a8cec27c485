/*
 * An 8-byte struct; Assign hands target and source to Module1.a, and Release hands its single
 * pointer to the one-argument overload.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct FileHandle
{
    public static unsafe void Assign(FileHandle* target, FileHandle* source)
    {
        Module1.a(target, source);
    }

    public static unsafe void Release(FileHandle* handle)
    {
        Module1.a(handle);
    }
}
