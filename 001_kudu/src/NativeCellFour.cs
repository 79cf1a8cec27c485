/// <summary>
/// Forty-byte struct with no declared fields; CopyFrom passes two pointers and Destroy one, each to
/// the matching overload of Module1.a.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB]
internal struct NativeCellFour {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellFour* destination, NativeCellFour* source) {
        // Argument order is destination then source; this wrapper adds no checks of its own.
        Module1.a(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellFour* cell) {
        Module1.a(cell);
    }
}
