/*
 * Declares an 8-byte sequential struct for the native time_duration type. Assignment is forwarded
 * to Module1 with both operands passed as raw pointers.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using System.Diagnostics.CodeAnalysis;

using boost;
using boost.posix_time;

namespace boost.posix_time
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal unsafe struct time_duration
	{
		[SpecialName]
	public static void _op_Assign_unqualified(time_duration* target, time_duration* other) {
		Module1.time_duration__op_Assign(target, other);
}
		}
}
