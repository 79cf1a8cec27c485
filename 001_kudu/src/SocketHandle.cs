/*
 * An 8-byte sequential struct flagged as a native C++ class; CopyFrom and Destruct are
 * pointer-taking statics that each just call Module1.a.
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
public struct SocketHandle
{
	[SpecialName]
	public unsafe static void CopyFrom(SocketHandle* target, SocketHandle* source)
	{
		Module1.a(target, source);
	}

	[SpecialName]
	public unsafe static void Destruct(SocketHandle* target)
	{
		Module1.a(target);
	}
}
