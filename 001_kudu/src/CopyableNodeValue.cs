/*
 * Declares an opaque 8-byte unmanaged type that has no fields of its own and passes its copy and
 * destroy operations straight to Module1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CopyableNodeValue {
	[SpecialName]
	public static unsafe void CopyFrom(CopyableNodeValue* target, CopyableNodeValue* source) {
		Module1.a(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(CopyableNodeValue* value) {
		Module1.a(value);
	}
}
