/*
 * Sets an 8-byte sequential public struct; the copy hook forwards two pointers and the destroy
 * hook forwards one pointer to Module1.a.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public struct NativePointValue
{
	[SpecialName]
	public unsafe static void CopyNative(NativePointValue* destination, NativePointValue* source)
	{
		Module1.a(destination, source);
	}

	[SpecialName]
	public unsafe static void DestroyNative(NativePointValue* value)
	{
		Module1.a(value);
	}
}
