/*
 * Declares an internal opaque 8-byte unmanaged type with no fields of its own, whose copy and
 * destroy operations go straight to Module1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct InternalValueRecord {
	[SpecialName]
	public static unsafe void CopyFrom(InternalValueRecord* target, InternalValueRecord* source) {
		Module1.a(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(InternalValueRecord* value) {
		Module1.a(value);
	}
}
