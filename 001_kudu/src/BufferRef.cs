/*
 * An 8-byte sequential value type whose two static helpers forward raw pointers to Module1.a, one
 * passing target and source, the other target alone.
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
public struct BufferRef
{
	[SpecialName]
	public unsafe static void CopyFrom(BufferRef* target, BufferRef* source)
	{
		Module1.a(target, source);
	}

	[SpecialName]
	public unsafe static void Destruct(BufferRef* target)
	{
		Module1.a(target);
	}
}
