using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Client.contacts;
using kudu.viewModel;

namespace std
{
    /// <summary>
    /// Native storage backing the input volume model.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public unsafe struct NativeInputVolumeStorage
    {
        /// <summary>
        /// Destroy a <see cref="NativeInputVolumeStorage"/> and free the memory it occupied.
        /// </summary>
        /// <param name="storage">The instance to destroy.</param>
        static public unsafe void ReleaseStorage(NativeInputVolumeStorage* storage)
        {
            // The pointer must not be used after this call; the native module frees its memory.
            Module1.DestroyInputVolumeStorage(storage);
        }
    }
}
