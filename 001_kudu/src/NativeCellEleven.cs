/// <summary>
/// Native struct without a declared size; its only member, CopyFrom, passes destination then source
/// straight to Module1.a.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB]
internal struct NativeCellEleven {
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(NativeCellEleven* destination, NativeCellEleven* source) {
        Module1.a(destination, source);
    }
}
