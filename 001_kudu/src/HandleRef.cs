/*
 * An 8-byte native-layout struct; CopyFrom forwards target and source pointers to Module1.a, and
 * Destruct forwards only the target pointer to it.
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
public struct HandleRef
{
	[SpecialName]
	public unsafe static void CopyFrom(HandleRef* target, HandleRef* source)
	{
		Module1.a(target, source);
	}

	[SpecialName]
	public unsafe static void Destruct(HandleRef* target)
	{
		Module1.a(target);
	}
}
