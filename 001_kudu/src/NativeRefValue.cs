/*
 * Sets an 8-byte sequential public struct with copy and destroy hooks that are single calls to
 * Module1.a overloads on the given pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
public struct NativeRefValue
{
	[SpecialName]
	public unsafe static void CopyNative(NativeRefValue* destination, NativeRefValue* source)
	{
		Module1.a(destination, source);
	}

	[SpecialName]
	public unsafe static void DestroyNative(NativeRefValue* value)
	{
		Module1.a(value);
	}
}
