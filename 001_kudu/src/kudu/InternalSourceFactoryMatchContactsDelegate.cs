using System.Runtime.InteropServices;

namespace kudu
{
	/// <summary>
	/// InternalSourceFactoryMatchContactsDelegates
	/// </summary>
	public unsafe delegate ContactMatchResult* InternalSourceFactoryMatchContactsDelegate(
		ContactMatchResult* p0,
		 NativeValueE* p1,
		[MarshalAs(UnmanagedType.U1)]
		bool p2
		);
}
