/*
 * An 8-byte struct laid out sequentially; its static CopyFrom and Destruct take raw pointers and
 * forward them unchanged to Module1.a.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct StreamHandle
{
	[SpecialName]
	public unsafe static void CopyFrom(StreamHandle* target, StreamHandle* source)
	{
		Module1.a(target, source);
	}

	[SpecialName]
	public unsafe static void Destruct(StreamHandle* target)
	{
		Module1.a(target);
	}
}
