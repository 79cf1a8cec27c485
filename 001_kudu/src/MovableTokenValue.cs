/*
 * Unmanaged type with no explicit size whose only operation, a copy, is passed to Module1, with no
 * destroy.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct MovableTokenValue {
	[SpecialName]
	public static unsafe void CopyFrom(MovableTokenValue* target, MovableTokenValue* source) {
		Module1.a(target, source);
	}
}
