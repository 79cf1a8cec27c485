using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// 8-byte fixed layout; NativeStateWrapper owns a pointer to this type.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
public struct NativeStateValue {
	[SpecialName]
	public static unsafe void CopyFrom(NativeStateValue* target, NativeStateValue* source) {
		Module1.a(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(NativeStateValue* value) {
		Module1.a(value);
	}
}
