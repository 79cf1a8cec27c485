/// <summary>
/// Forty-byte struct with no fields of its own; CopyFrom and Destroy call Module1.a overloads that
/// differ only in how many pointers they take.
/// </summary>
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
internal struct NativeCellFive {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellFive* destination, NativeCellFive* source) {
        // Destination first, source second, passed as given with no null test.
        Module1.a(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellFive* cell) {
        Module1.a(cell);
    }
}
