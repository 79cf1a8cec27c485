using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
    /// <summary>
    /// Native storage backing the license window.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeLicenseStorage
    {
        /// <summary>
        /// Destroy a <see cref="NativeLicenseStorage"/> and free the memory it occupied.
        /// </summary>
        /// <param name="storage">The instance to destroy.</param>
        static public unsafe void ReleaseStorage(NativeLicenseStorage* storage)
        {
            // The pointer must come from the native allocation and is invalid after this call.
            Module1.DestroyLicenseStorage(storage);
        }
    }
}
