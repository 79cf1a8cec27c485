using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
    /// <summary>
    /// Native storage backing the logging helper result window.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeLoggingHelperResultStorage
    {
        /// <summary>
        /// Destroy a <see cref="NativeLoggingHelperResultStorage"/> and free the memory it occupied.
        /// </summary>
        /// <param name="storage">The instance to destroy.</param>
        static public unsafe void ReleaseStorage(NativeLoggingHelperResultStorage* storage)
        {
            // The storage is freed here, and the pointer must not be used afterwards.
            Module1.DestroyLoggingHelperResultStorage(storage);
        }
    }
}
