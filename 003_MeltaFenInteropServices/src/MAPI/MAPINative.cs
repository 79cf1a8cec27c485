using System;
using System.Runtime.InteropServices;

namespace MeltaFen.InteropServices.MAPI
{
	#region Structures

	/// <summary>
	/// Returned by GetLastError; the strings are Unicode when MAPI_UNICODE was passed.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct MAPIERROR
	{
		public int Version;
		public IntPtr Error;
		public IntPtr Component;
		public int LowLevelError;
		public int Context;
	}

	internal enum NameIDType : int
	{
		NUMBER = 0,
		NAME = 1,
	}

	/// <summary>
	/// A named property: a property set guid with either a numeric id or a Unicode name.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct MAPINAMEID
	{
		public Guid* Guid;
		public NameIDType Type;
		public _Kind Kind;

		[StructLayout(LayoutKind.Explicit)]
		internal struct _Kind
		{
			[FieldOffset(0)]
			public int Id;
			[FieldOffset(0)]
			public IntPtr NamePtr;
		}
	}

	/// <summary>
	/// The argument of MAPIInitialize.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct MAPIINIT
	{
		public int Version;
		public int Flags;
	}

	/// <summary>
	/// One notification. Only object notifications are read; the table notification is declared
	/// because it is the largest member of the union and so sets the size of each array element.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	internal struct NOTIFICATION
	{
		[FieldOffset(0)]
		public int EventType;
		[FieldOffset(4)]
		public int AlignPad;
		[FieldOffset(8)]
		public OBJECT_NOTIFICATION Object;
		[FieldOffset(8)]
		public TABLE_NOTIFICATION Table;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct TABLE_NOTIFICATION
	{
		public int TableEvent;
		public int HResult;
		public SPropValue PropIndex;
		public SPropValue PropPrior;
		public SRow Row;
		public int Pad;
	}
	#endregion Structures
}
