using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
    /// <summary>
    /// Native storage backing the contact search window.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeFindContactStorage
    {
        /// <summary>
        /// Destroy a <see cref="NativeFindContactStorage"/> and free the memory it occupied.
        /// </summary>
        /// <param name="storage">The instance to destroy.</param>
        static public unsafe void ReleaseStorage(NativeFindContactStorage* storage)
        {
            // The pointer must come from the matching native allocation and must not be used again
            // after this call.
            Module1.DestroyFindContactStorage(storage);
        }
    }
}
