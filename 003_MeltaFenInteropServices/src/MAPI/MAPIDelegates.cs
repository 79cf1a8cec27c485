/*
 * Declares delegate types that match the native signatures of MAPI virtual-table slots and MAPI32
 * exports, all stdcall, for calling through function pointers fetched at run time. Each int result
 * is an HRESULT, and callers such as MAPIModule treat a negative value as failure. Out values come
 * back through pointer arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace MeltaFen.InteropServices.MAPI
{
	// Virtual table slots of the MAPI interfaces. The first argument is always the object pointer.

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DGetLastError(IntPtr objectPtr, int hresult, int flags, MAPIERROR** error);

	/// <summary>
	/// The entry ID goes in as a size and a byte pointer. objectType receives one of the MAPI_
	/// object type values in Tools, and ppUnk receives the opened interface pointer.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DOpenEntry(IntPtr objectPtr, int idSize, byte* id, Guid* iid, int flags, int* objectType, IntPtr* ppUnk);

	/// <summary>
	/// sink is the raw pointer of the sink object this assembly builds; connection receives the
	/// number later handed to Unadvise.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DAdvise(IntPtr objectPtr, int idSize, byte* id, int mask, IntPtr sink, int* connection);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal delegate int DUnadvise(IntPtr objectPtr, int connection);

	/// <summary>
	/// tags points at an SPropTagArray laid out as the count and then the tags, as Tools.ToTagArray
	/// builds it; a null array asks for every property.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DGetProps(IntPtr objectPtr, int* tags, int flags, int* count, SPropValue** props);

	/// <summary>
	/// GetPropList and QueryColumns.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DGetTags(IntPtr objectPtr, int flags, SPropTagArray** tags);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DGetIDsFromNames(IntPtr objectPtr, int count, MAPINAMEID** names, int flags, SPropTagArray** tags);

	/// <summary>
	/// Every method that hands out a table: contents, hierarchy, recipients, attachments, stores,
	/// receive folders, profiles.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DGetTable(IntPtr objectPtr, int flags, IntPtr* table);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DSetColumns(IntPtr objectPtr, int* tags, int flags);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DGetRowCount(IntPtr objectPtr, int flags, int* count);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DSeekRow(IntPtr objectPtr, int origin, int count, int* sought);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DQueryPosition(IntPtr objectPtr, int* row, int* numerator, int* denominator);

	/// <summary>
	/// rows receives a row set that is freed row by row and then as a whole, as Tools.Free does.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DQueryRows(IntPtr objectPtr, int count, int flags, SRowSet** rows);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DOpenMsgStore(IntPtr objectPtr, IntPtr uiParam, int idSize, byte* id, Guid* iid, int flags, IntPtr* store);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal delegate int DLogoff(IntPtr objectPtr, IntPtr uiParam, int flags, int reserved);

	/// <summary>
	/// IMAPIAdviseSink::OnNotify, called by MAPI on the sink this assembly builds.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DOnNotify(IntPtr objectPtr, int count, NOTIFICATION* data);

	// Functions exported by MAPI32.

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DMAPIInitialize(MAPIINIT* init);

	/// <summary>
	/// Returns no status, so uninitializing cannot report a failure.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal delegate void DMAPIUninitialize();

	/// <summary>
	/// profile and password are raw string pointers, ANSI or Unicode according to MAPI_UNICODE in
	/// flags, as MAPIModule.LogonEx chooses.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DMAPILogonEx(IntPtr uiParam, IntPtr profile, IntPtr password, int flags, IntPtr* session);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DMAPIFreeBuffer(void* buffer);

	/// <summary>
	/// profAdmin receives the profile administration object, whose slot 4 MAPIModule.ReadProfiles
	/// calls as a DGetTable.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DMAPIAdminProfiles(int flags, IntPtr* profAdmin);
}
