/*
 * A 40-byte sequential struct reached by pointer. CopyFrom forwards target and source, in that
 * order, to Module1.a, and Destroy forwards the single target pointer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct NativeRecord3
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecord3* target, NativeRecord3* source)
	{
		Module1.a(target, source);
	}

	[SpecialName]
	public unsafe static void Destroy(NativeRecord3* target)
	{
		Module1.a(target);
	}
}
