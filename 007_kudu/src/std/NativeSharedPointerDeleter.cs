/*
 * Declares an 8-byte native layout with no managed fields; its static Delete passes the given
 * pointer to Module1.dafb.
 */
namespace std
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	[NativeCppClass()]
	[StructLayout(LayoutKind.Sequential, Size=8)]
	public struct NativeSharedPointerDeleter
	{
		
		[SpecialName()]
		public static unsafe void Delete(NativeSharedPointerDeleter* A_0)
		{
			Module1.dafb(A_0);
		}
	}
}
