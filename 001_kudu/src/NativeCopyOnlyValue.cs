/*
 * Offers only a copy hook that passes both pointers to Module1.a; no explicit size or layout is
 * set and there is no destroy hook.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct NativeCopyOnlyValue
{
	[SpecialName]
	public unsafe static void CopyNative(NativeCopyOnlyValue* destination, NativeCopyOnlyValue* source)
	{
		Module1.a(destination, source);
	}
}
