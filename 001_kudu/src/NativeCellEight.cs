/// <summary>
/// Eight-byte struct declaring no fields, with two static members that forward raw pointers to
/// Module1: CopyFrom calls Module1.b and Destroy calls Module1.a.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
public struct NativeCellEight {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellEight* destination, NativeCellEight* source) {
        // Destination goes first and source second, unchanged, with no null check here.
        Module1.b(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellEight* cell) {
        Module1.a(cell);
    }
}
