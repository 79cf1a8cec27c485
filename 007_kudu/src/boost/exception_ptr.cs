/*
 * Declares an 8-byte sequential struct that mirrors a native exception_ptr. Its destructor and
 * assignment forward to Module1 functions, which receive raw pointers to the struct.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using System.Diagnostics.CodeAnalysis;

namespace boost
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal unsafe struct exception_ptr
	{
		[SpecialName]
	public static void _dtor_unqualified(exception_ptr* target) {
		Module1.exception_ptr__dtor(target);
}[SpecialName]
	public static void _op_Assign_unqualified(exception_ptr* target, exception_ptr* other) {
		Module1.exception_ptr__op_Assign(target, other);
}
		}
}
