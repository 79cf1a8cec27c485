/*
 * A public 8-byte sequential struct. CopyFrom gives Module1.a the target and source pointers in
 * that order, and Destroy gives it the target alone.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct NativeRef2
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRef2* target, NativeRef2* source)
	{
		Module1.a(target, source);
	}

	[SpecialName]
	public unsafe static void Destroy(NativeRef2* target)
	{
		Module1.a(target);
	}
}
