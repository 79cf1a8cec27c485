/// <summary>
/// Public eight-byte struct declaring no fields; both static members forward pointers to Module1.a,
/// two in CopyFrom and one in Destroy.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
public struct NativeCellOne {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellOne* destination, NativeCellOne* source) {
        // Destination first, source second; the wrapper checks neither pointer before passing it
        // on.
        Module1.a(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellOne* cell) {
        Module1.a(cell);
    }
}
