/*
 * Sets an 8-byte sequential layout whose copy and destroy hooks only forward raw pointers to the
 * matching Module1.a overloads.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8), DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass]
internal struct NativeKeyValue
{
	[SpecialName]
	public unsafe static void CopyNative(NativeKeyValue* destination, NativeKeyValue* source)
	{
		Module1.a(destination, source);
	}

	[SpecialName]
	public unsafe static void DestroyNative(NativeKeyValue* value)
	{
		Module1.a(value);
	}
}
