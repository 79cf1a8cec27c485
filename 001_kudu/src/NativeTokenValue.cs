using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// 8-byte fixed layout; NativeTokenWrapper owns a pointer to this type.
/// </summary>
[MiscellaneousBits(64)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
public struct NativeTokenValue {
	[SpecialName]
	public static unsafe void CopyFrom(NativeTokenValue* target, NativeTokenValue* source) {
		Module1.a(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(NativeTokenValue* value) {
		Module1.a(value);
	}
}
