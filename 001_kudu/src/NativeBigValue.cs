/*
 * Sets a 40-byte sequential layout and sends copying and destruction to Module1.a overloads: the
 * two-pointer call copies, the one-pointer call destroys.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct NativeBigValue
{
	[SpecialName]
	public unsafe static void CopyNative(NativeBigValue* destination, NativeBigValue* source)
	{
		Module1.a(destination, source);
	}

	[SpecialName]
	public unsafe static void DestroyNative(NativeBigValue* value)
	{
		Module1.a(value);
	}
}
