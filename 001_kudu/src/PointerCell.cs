/*
 * Fixed at 8 bytes with sequential layout; CopyFrom hands Module1.a a target and a source pointer,
 * while Destruct hands it the target alone.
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
internal struct PointerCell
{
	[SpecialName]
	public unsafe static void CopyFrom(PointerCell* target, PointerCell* source)
	{
		Module1.a(target, source);
	}

	[SpecialName]
	public unsafe static void Destruct(PointerCell* target)
	{
		Module1.a(target);
	}
}
