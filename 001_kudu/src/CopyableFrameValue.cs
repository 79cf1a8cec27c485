/*
 * Declares an opaque 8-byte unmanaged type that has no fields of its own and passes its copy and
 * destroy operations straight to Module1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
public struct CopyableFrameValue {
	[SpecialName]
	public static unsafe void CopyFrom(CopyableFrameValue* target, CopyableFrameValue* source) {
		Module1.a(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(CopyableFrameValue* value) {
		Module1.a(value);
	}
}
