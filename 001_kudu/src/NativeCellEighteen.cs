/// <summary>
/// Native struct with no declared layout size; CopyFrom hands destination and source pointers
/// unchanged to Module1.a.
/// </summary>
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
internal struct NativeCellEighteen {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellEighteen* destination, NativeCellEighteen* source) {
        Module1.a(destination, source);
    }
}
