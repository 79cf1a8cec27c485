using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
    /// <summary>
    /// Native storage backing the license failure window.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeLicenseFailureStorage
    {
        /// <summary>
        /// Destroy a <see cref="NativeLicenseFailureStorage"/> and free the memory it occupied.
        /// </summary>
        /// <param name="storage">The instance to destroy.</param>
        static public unsafe void ReleaseStorage(NativeLicenseFailureStorage* storage)
        {
            // The storage memory is freed here, so the pointer must not be reused.
            Module1.DestroyLicenseFailureStorage(storage);
        }
    }
}
