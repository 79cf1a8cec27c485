/// <summary>
/// Forty-byte struct declaring no fields; CopyFrom and Destroy both forward to Module1.a, and the
/// two calls reach different overloads because they pass different numbers of arguments.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeCellFifteen {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellFifteen* destination, NativeCellFifteen* source) {
        // The two-argument overload takes destination first and source second; neither is checked
        // for null.
        Module1.a(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellFifteen* cell) {
        Module1.a(cell);
    }
}
