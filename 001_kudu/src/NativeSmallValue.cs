/*
 * Sets an 8-byte sequential public struct whose copy hook passes two pointers, and whose destroy
 * hook passes one pointer, straight to Module1.a.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
public struct NativeSmallValue
{
	[SpecialName]
	public unsafe static void CopyNative(NativeSmallValue* destination, NativeSmallValue* source)
	{
		Module1.a(destination, source);
	}

	[SpecialName]
	public unsafe static void DestroyNative(NativeSmallValue* value)
	{
		Module1.a(value);
	}
}
