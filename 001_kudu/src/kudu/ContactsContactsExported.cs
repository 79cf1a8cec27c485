using System.Runtime.InteropServices;

namespace kudu
{
	/// <summary>
	/// ContactsContactsExportedDelegates
	/// </summary>
	public delegate void ContactsContactsExportedDelegate(
		[MarshalAs(UnmanagedType.U1)] bool p0,
		int p1
		);
}
