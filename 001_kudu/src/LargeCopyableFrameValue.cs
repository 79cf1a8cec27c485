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
internal struct LargeCopyableFrameValue {
	[SpecialName]
	public static unsafe void CopyFrom(LargeCopyableFrameValue* target, LargeCopyableFrameValue* source) {
		Module1.a(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(LargeCopyableFrameValue* value) {
		Module1.a(value);
	}
}
