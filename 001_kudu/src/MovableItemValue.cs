/*
 * Unmanaged type with no explicit size whose only operation, a copy, is passed to Module1.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct MovableItemValue {
	[SpecialName]
	public static unsafe void CopyFrom(MovableItemValue* target, MovableItemValue* source) {
		Module1.a(target, source);
	}
}
