/*
 * A 40-byte native-layout value type with two pointer helpers, CopyFrom taking a target and a
 * source and Destruct taking a target, both delegating to Module1.a.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct ResourceBlock
{
	[SpecialName]
	public unsafe static void CopyFrom(ResourceBlock* target, ResourceBlock* source)
	{
		Module1.a(target, source);
	}

	[SpecialName]
	public unsafe static void Destruct(ResourceBlock* target)
	{
		Module1.a(target);
	}
}
