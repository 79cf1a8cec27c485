/*
 * Declares a 600-byte native layout struct, separate from the managed kudu.ToastParams, whose
 * Destroy forwards its pointer to Module1.cvwt.
 */
namespace winrtnotifications
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 600)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.CompilerServices.UnsafeValueType]
    internal struct ToastParams
    {
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Destroy(ToastParams* value)
        {
            Module1.cvwt(value);
        }
    }
}
