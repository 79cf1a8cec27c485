/*
 * Sets an 8-byte sequential public struct whose copy and destroy hooks forward their pointers
 * unchanged to Module1.a and check nothing themselves.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8), DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass]
public struct NativeObjectValue
{
	[SpecialName]
	public unsafe static void CopyNative(NativeObjectValue* destination, NativeObjectValue* source)
	{
		Module1.a(destination, source);
	}

	[SpecialName]
	public unsafe static void DestroyNative(NativeObjectValue* value)
	{
		Module1.a(value);
	}
}
