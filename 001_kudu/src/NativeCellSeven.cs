/// <summary>
/// Public eight-byte struct with no fields, used as the pointee of a holder field; CopyFrom and
/// Destroy forward to Module1.a overloads.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB]
public struct NativeCellSeven {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellSeven* destination, NativeCellSeven* source) {
        // Destination goes first, then source, both passed unchanged and unchecked.
        Module1.a(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellSeven* cell) {
        Module1.a(cell);
    }
}
