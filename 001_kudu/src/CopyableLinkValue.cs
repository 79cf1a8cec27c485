/*
 * Declares an opaque 8-byte unmanaged type that has no fields of its own and passes its copy and
 * destroy operations straight to Module1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
public struct CopyableLinkValue {
	[SpecialName]
	public static unsafe void CopyFrom(CopyableLinkValue* target, CopyableLinkValue* source) {
		Module1.a(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(CopyableLinkValue* value) {
		Module1.a(value);
	}
}
