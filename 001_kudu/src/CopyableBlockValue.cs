/*
 * Declares an opaque 8-byte unmanaged type that has no fields of its own and passes its copy and
 * destroy operations straight to Module1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CopyableBlockValue {
	[SpecialName]
	public static unsafe void CopyFrom(CopyableBlockValue* target, CopyableBlockValue* source) {
		Module1.a(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(CopyableBlockValue* value) {
		Module1.a(value);
	}
}
