/*
 * Marked as a native C++ class and given only CopyFrom, which passes its target and source
 * pointers to Module1.a.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security;
using Microsoft.VisualC;

[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct ValueCell
{
	[SpecialName]
	public unsafe static void CopyFrom(ValueCell* target, ValueCell* source)
	{
		Module1.a(target, source);
	}
}
