using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
    /// <summary>
    /// Native storage backing the first-run import window.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeFirstRunImportStorage
    {
        /// <summary>
        /// Destroy a <see cref="NativeFirstRunImportStorage"/> and free the memory it occupied.
        /// </summary>
        /// <param name="storage">The instance to destroy.</param>
        static public unsafe void ReleaseStorage(NativeFirstRunImportStorage* storage)
        {
            // After this call the storage memory is gone, and the pointer must be treated as
            // dangling.
            Module1.DestroyFirstRunImportStorage(storage);
        }
    }
}
