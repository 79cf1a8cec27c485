/*
 * A sequential 40-byte struct used only through pointers. CopyFrom passes target then source to
 * Module1.a, and Destroy passes only the target.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 40), MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct NativeBuffer2
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeBuffer2* target, NativeBuffer2* source)
	{
		Module1.a(target, source);
	}

	[SpecialName]
	public unsafe static void Destroy(NativeBuffer2* target)
	{
		Module1.a(target);
	}
}
