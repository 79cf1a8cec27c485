using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// 8-byte fixed layout; NativeHandleWrapper owns a pointer to this type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
public struct NativeHandleValue {
	[SpecialName]
	public static unsafe void CopyFrom(NativeHandleValue* target, NativeHandleValue* source) {
		Module1.a(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(NativeHandleValue* value) {
		Module1.a(value);
	}
}
