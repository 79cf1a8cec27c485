/*
 * Sets a 40-byte sequential layout; copying passes destination and source to Module1.a, and
 * destroying passes the single pointer to a one-argument Module1.a.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct NativeLargeValue
{
	[SpecialName]
	public unsafe static void CopyNative(NativeLargeValue* destination, NativeLargeValue* source)
	{
		Module1.a(destination, source);
	}

	[SpecialName]
	public unsafe static void DestroyNative(NativeLargeValue* value)
	{
		Module1.a(value);
	}
}
