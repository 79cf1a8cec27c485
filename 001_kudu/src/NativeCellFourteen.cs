/// <summary>
/// Forty-byte struct declaring no fields, whose two static members forward to Module1.a, picking
/// the two-pointer overload in CopyFrom and the one-pointer overload in Destroy.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB]
internal struct NativeCellFourteen {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellFourteen* destination, NativeCellFourteen* source) {
        // Destination comes first, then source; neither pointer is tested for null before the
        // call.
        Module1.a(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellFourteen* cell) {
        Module1.a(cell);
    }
}
