/// <summary>
/// Native struct with no declared layout size; CopyFrom forwards destination then source,
/// unchanged, to Module1.a.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB]
internal struct NativeCellThirteen {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellThirteen* destination, NativeCellThirteen* source) {
        Module1.a(destination, source);
    }
}
