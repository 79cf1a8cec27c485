using System.Runtime.InteropServices;

namespace kudu
{
	/// <summary>
	/// DoImportSyncDelegates
	/// </summary>
	public delegate void DoImportSyncDelegate(ImportContactsCommandArg.FormatEnum p0,
										string p1, string p2,
										[MarshalAs(UnmanagedType.U1)] bool p3,
										[MarshalAs(UnmanagedType.U1)] bool p4,
										[MarshalAs(UnmanagedType.U1)] bool p5);
}
