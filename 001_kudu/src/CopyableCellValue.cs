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
public struct CopyableCellValue {
	[SpecialName]
	public static unsafe void CopyFrom(CopyableCellValue* target, CopyableCellValue* source) {
		Module1.a(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(CopyableCellValue* value) {
		Module1.a(value);
	}
}
