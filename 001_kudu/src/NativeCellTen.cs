/// <summary>
/// Public eight-byte struct with no fields, the pointee type held by a table holder; CopyFrom and
/// Destroy forward to Module1.a overloads.
/// </summary>
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
public struct NativeCellTen {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellTen* destination, NativeCellTen* source) {
        // Destination precedes source in the call, and neither pointer is checked here.
        Module1.a(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellTen* cell) {
        Module1.a(cell);
    }
}
