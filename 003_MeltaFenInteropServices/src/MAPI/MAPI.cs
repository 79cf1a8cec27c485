/*
 * Declares sequential and explicit-layout structs that mirror MAPI's native notification, property
 * and row structures, so code can read unmanaged memory through pointers. SRowSet and SRow reach
 * arrays of SPropValue through pointers. Each SPropValue holds a tag and a union whose members all
 * overlay one another. SBinary and _SWStringArray pair a count with a pointer to their data.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace MeltaFen.InteropServices.MAPI
{
	#region Structures

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct OBJECT_NOTIFICATION
	{
		public SBinary EntryID;
		public int ObjectType;
		public SBinary ParentEntryID;
		public SBinary OldEntryID;
		public SBinary OldParentEntryID;
		/// <summary>
		/// Raw pointer into unmanaged memory, so reading the tags requires unsafe code.
		/// </summary>
		public unsafe SPropTagArray* TagArray;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct SBinary
	{
		public int DataSize;
		/// <summary>
		/// Points to the first of DataSize bytes.
		/// </summary>
		public IntPtr DataPtr;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct SPropTagArray
	{
		public int TagCount;
		/// <summary>
		/// Only the first tag is declared; the other TagCount - 1 tags follow it contiguously and
		/// are read by offsetting a pointer from Tag0.
		/// </summary>
		public int Tag0;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct SPropValue
	{
		public int Tag;
		/// <summary>
		/// Tag and AlignPad take eight bytes, so Value always starts at offset 8.
		/// </summary>
		public int AlignPad;

		public _Value Value;

		[StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode)]
		internal struct _Value
		{
			/// <summary>
			/// All members share offset 0, so writing one overwrites the rest, and the union is as
			/// large as its largest member.
			/// </summary>
			[FieldOffset(0)]
			public UInt16 Boolean;
			[FieldOffset(0)]
			public Int16 Short;
			[FieldOffset(0)]
			public Int32 Integer;
			[FieldOffset(0)]
			public Int64 Long;
			[FieldOffset(0)]
			public float Float;
			[FieldOffset(0)]
			public Double Double;
			[FieldOffset(0)]
			public Int32 Error;
			[FieldOffset(0)]
			public IntPtr GuidPtr;
			[FieldOffset(0)]
			public IntPtr StringPtrA;
			[FieldOffset(0)]
			public IntPtr StringPtrW;
			[FieldOffset(0)]
			public SBinary Binary;
			[FieldOffset(0)]
			public System.Runtime.InteropServices.ComTypes.FILETIME FT;
			[FieldOffset(0)]
			public _SWStringArray MultiString;
		}
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct SRow
	{
		public int AlignPad;
		public int ValueCount;
		public unsafe SPropValue* Props;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct SRowSet
	{
		public int RowCount;
		/// <summary>
		/// Only the first row is declared; the other RowCount - 1 rows follow it contiguously in
		/// memory.
		/// </summary>
		public SRow Row0;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct _SWStringArray
	{
		public UInt32 Count;
		public IntPtr MultiString;
	}
	#endregion Structures
}
