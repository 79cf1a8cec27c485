/// <summary>
/// Public eight-byte struct declaring no fields; CopyFrom and Destroy call the two-pointer and
/// one-pointer overloads of Module1.a.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
public struct NativeCellThree {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellThree* destination, NativeCellThree* source) {
        // Destination goes first and source second; the wrapper performs no null checks.
        Module1.a(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellThree* cell) {
        Module1.a(cell);
    }
}
