/*
 * Sets an 8-byte sequential layout and has no logic of its own: copy passes both pointers, and
 * destroy passes one pointer, to Module1.a.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8), DebugInfoInPDB, NativeCppClass, MiscellaneousBits(64)]
internal struct NativeCellValue
{
	[SpecialName]
	public unsafe static void CopyNative(NativeCellValue* destination, NativeCellValue* source)
	{
		Module1.a(destination, source);
	}

	[SpecialName]
	public unsafe static void DestroyNative(NativeCellValue* value)
	{
		Module1.a(value);
	}
}
