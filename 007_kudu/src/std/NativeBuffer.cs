/*
 * Opaque 8-byte native buffer type; its static ReleaseHandle hands the pointer directly to
 * Module1.cyis.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBuffer
    {
        [SpecialName]
        public static unsafe void ReleaseHandle(NativeBuffer* value)
        {
            Module1.cyis(value);
        }
    }
}
