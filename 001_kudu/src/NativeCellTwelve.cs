/// <summary>
/// Native struct without a declared size; CopyFrom passes destination and source pointers straight
/// to Module1.a.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB]
internal struct NativeCellTwelve {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellTwelve* destination, NativeCellTwelve* source) {
        Module1.a(destination, source);
    }
}
