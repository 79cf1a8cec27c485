/// <summary>
/// Internal eight-byte struct with no declared fields; CopyFrom forwards two pointers and Destroy
/// one, each to the Module1.a overload with that many parameters.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct NativeCellSeventeen {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellSeventeen* destination, NativeCellSeventeen* source) {
        // The call keeps destination before source and performs no null test on either pointer.
        Module1.a(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellSeventeen* cell) {
        Module1.a(cell);
    }
}
