/// <summary>
/// Public eight-byte struct with no fields; CopyFrom and Destroy forward to two overloads of
/// Module1.a, told apart by argument count.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
public struct NativeCellNine {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellNine* destination, NativeCellNine* source) {
        // Destination is passed first and source second; no null check happens here.
        Module1.a(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellNine* cell) {
        Module1.a(cell);
    }
}
