using System.Runtime.InteropServices;
using System.Collections.ObjectModel;

namespace kudu
{
	/// <summary>
	/// SourceFactoryMatchContactsDelegates
	/// </summary>
	public delegate Collection<DbContact> SourceFactoryMatchContactsDelegate(string p0,
		[MarshalAs(UnmanagedType.U1)]
		bool p1);
}
