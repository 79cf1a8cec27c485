/*
 * A 40-byte sequential value type mapped to a native C++ class; CopyFrom sends target and source
 * to Module1.a, while Destruct sends only target.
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
internal struct ContextBlock
{
	[SpecialName]
	public unsafe static void CopyFrom(ContextBlock* target, ContextBlock* source)
	{
		Module1.a(target, source);
	}

	[SpecialName]
	public unsafe static void Destruct(ContextBlock* target)
	{
		Module1.a(target);
	}
}
