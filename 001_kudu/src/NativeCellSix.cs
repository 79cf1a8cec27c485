/// <summary>
/// Public eight-byte struct without fields; CopyFrom and Destroy forward to Module1.a, choosing the
/// overload by how many pointers they pass.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
public struct NativeCellSix {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellSix* destination, NativeCellSix* source) {
        // Destination first, source second; nothing here checks either pointer for null.
        Module1.a(destination, source);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(NativeCellSix* cell) {
        Module1.a(cell);
    }
}
