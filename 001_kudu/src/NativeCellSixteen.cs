/// <summary>
/// Internal eight-byte struct declaring no fields; its static members hand pointers to Module1.a,
/// the two-parameter overload in CopyFrom and the one-parameter overload in Destroy.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct NativeCellSixteen {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellSixteen* destination, NativeCellSixteen* source) {
        // Order is destination then source, both passed on as given without a null check.
        Module1.a(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellSixteen* cell) {
        Module1.a(cell);
    }
}
