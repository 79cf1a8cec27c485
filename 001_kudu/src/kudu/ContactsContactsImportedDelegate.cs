using System.Runtime.InteropServices;

namespace kudu
{
	/// <summary>
	/// ContactsContactsImportedDelegates
	/// </summary>
	public delegate void ContactsContactsImportedDelegate(
		[MarshalAs(UnmanagedType.U1)]
		bool p0,
		int p1);
}
