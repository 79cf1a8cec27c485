/*
 * Declares an internal opaque 40-byte unmanaged type with no fields of its own, whose copy and
 * destroy operations go straight to Module1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct LargeMovableValue {
	[SpecialName]
	public static unsafe void CopyFrom(LargeMovableValue* target, LargeMovableValue* source) {
		Module1.a(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(LargeMovableValue* value) {
		Module1.a(value);
	}
}
