/// <summary>
/// Twenty-eight-byte struct declaring no fields; CopyFrom and Destroy forward to Module1.a
/// overloads told apart by their argument counts.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
[Microsoft.VisualC.DebugInfoInPDB]
internal struct NativeCellTwo {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellTwo* destination, NativeCellTwo* source) {
        // Destination first, then source, passed through without any null test.
        Module1.a(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellTwo* cell) {
        Module1.a(cell);
    }
}
