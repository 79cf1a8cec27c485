/*
 * Declares an internal opaque 40-byte unmanaged type with no fields of its own, whose copy and
 * destroy operations go straight to Module1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct LargeCopyableBlockValue {
	[SpecialName]
	public static unsafe void CopyFrom(LargeCopyableBlockValue* target, LargeCopyableBlockValue* source) {
		Module1.a(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(LargeCopyableBlockValue* value) {
		Module1.a(value);
	}
}
