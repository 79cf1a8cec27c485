/*
 * Declares an internal opaque 40-byte unmanaged type with no fields of its own, whose copy and
 * destroy operations go straight to Module1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct LargeCopyableValue {
	[SpecialName]
	public static unsafe void CopyFrom(LargeCopyableValue* target, LargeCopyableValue* source) {
		Module1.a(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(LargeCopyableValue* value) {
		Module1.a(value);
	}
}
