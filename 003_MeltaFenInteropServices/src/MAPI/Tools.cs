using System;
using System.Runtime.InteropServices;

namespace MeltaFen.InteropServices.MAPI
{
	/// <summary>
	/// Converts between the native MAPI structures and their managed forms.
	/// </summary>
	internal static class Tools
	{
		public const int NOERROR = 0;
		public const int MAPI_UNICODE = unchecked((int)0x80000000);

		// Object types returned by OpenEntry.
		public const int MAPI_STORE = 1;
		public const int MAPI_FOLDER = 3;
		public const int MAPI_ABCONT = 4;
		public const int MAPI_MESSAGE = 5;
		public const int MAPI_MAILUSER = 6;
		public const int MAPI_DISTLIST = 8;
		public const int MAPI_SESSION = 11;

		// Property types, the low word of a property tag.
		public const int PT_UNSPECIFIED = 0x0000;
		public const int PT_I2 = 0x0002;
		public const int PT_LONG = 0x0003;
		public const int PT_R4 = 0x0004;
		public const int PT_DOUBLE = 0x0005;
		public const int PT_ERROR = 0x000A;
		public const int PT_BOOLEAN = 0x000B;
		public const int PT_I8 = 0x0014;
		public const int PT_STRING8 = 0x001E;
		public const int PT_UNICODE = 0x001F;
		public const int PT_SYSTIME = 0x0040;
		public const int PT_CLSID = 0x0048;
		public const int PT_BINARY = 0x0102;
		public const int PT_MV_STRING8 = 0x101E;
		public const int PT_MV_UNICODE = 0x101F;

		// Notification events that carry an OBJECT_NOTIFICATION.
		private const int fnevObjectEvents = 0x00000004 | 0x00000008 | 0x00000010 | 0x00000020 | 0x00000040;

		public static int ChangeType(int tag, int type)
		{
			return (tag & unchecked((int)0xFFFF0000)) | (type & 0xFFFF);
		}

		public static string PtrToString(IntPtr ptr, int flags)
		{
			if (ptr == IntPtr.Zero)
				return null;
			return ((flags & MAPI_UNICODE) != 0) ? Marshal.PtrToStringUni(ptr) : Marshal.PtrToStringAnsi(ptr);
		}

		/// <summary>
		/// Lays tags out as an SPropTagArray: the count, then the tags. Null stays null, which MAPI
		/// reads as "all properties".
		/// </summary>
		public static int[] ToTagArray(int[] tags)
		{
			if (tags == null)
				return null;
			int[] array = new int[tags.Length + 1];
			array[0] = tags.Length;
			Array.Copy(tags, 0, array, 1, tags.Length);
			return array;
		}

		public static unsafe int[] ToTags(SPropTagArray* pta)
		{
			if (pta == null)
				return new int[0];
			int[] tags = new int[pta->TagCount];
			int* p = &pta->Tag0;
			for (int i = 0; i < tags.Length; i++)
				tags[i] = p[i];
			return tags;
		}

		private static byte[] ToBytes(SBinary bin)
		{
			if (bin.DataPtr == IntPtr.Zero)
				return null;
			byte[] bytes = new byte[bin.DataSize];
			Marshal.Copy(bin.DataPtr, bytes, 0, bin.DataSize);
			return bytes;
		}

		private static string[] ToStrings(_SWStringArray array, bool unicode)
		{
			if (array.MultiString == IntPtr.Zero)
				return null;
			string[] strings = new string[array.Count];
			for (int i = 0; i < strings.Length; i++)
				strings[i] = PtrToString(Marshal.ReadIntPtr(array.MultiString, i * IntPtr.Size), unicode ? MAPI_UNICODE : 0);
			return strings;
		}

		/// <summary>
		/// A property MAPI could not read comes back with type PT_ERROR and gets a null value, as do
		/// types that have no managed form here.
		/// </summary>
		private static unsafe object ToValue(SPropValue* prop)
		{
			switch (prop->Tag & 0xFFFF)
			{
				case PT_I2:
					return prop->Value.Short;
				case PT_LONG:
					return prop->Value.Integer;
				case PT_R4:
					return prop->Value.Float;
				case PT_DOUBLE:
					return prop->Value.Double;
				case PT_BOOLEAN:
					return prop->Value.Boolean != 0;
				case PT_I8:
					return prop->Value.Long;
				case PT_STRING8:
					return PtrToString(prop->Value.StringPtrA, 0);
				case PT_UNICODE:
					return PtrToString(prop->Value.StringPtrW, MAPI_UNICODE);
				case PT_SYSTIME:
					return DateTime.FromFileTimeUtc(((long)prop->Value.FT.dwHighDateTime << 32) | (uint)prop->Value.FT.dwLowDateTime);
				case PT_CLSID:
					return (prop->Value.GuidPtr == IntPtr.Zero) ? (object)null : *(Guid*)prop->Value.GuidPtr;
				case PT_BINARY:
					return ToBytes(prop->Value.Binary);
				case PT_MV_STRING8:
					return ToStrings(prop->Value.MultiString, false);
				case PT_MV_UNICODE:
					return ToStrings(prop->Value.MultiString, true);
				default:
					return null;
			}
		}

		private static unsafe MAPIProperty ToProperty(SPropValue* prop)
		{
			return new MAPIProperty { Tag = prop->Tag, Value = ToValue(prop) };
		}

		public static unsafe MAPIPropertyList ToList(SPropValue* props, int count)
		{
			MAPIPropertyList list = new MAPIPropertyList(count);
			for (int i = 0; i < count; i++)
				list[i] = ToProperty(props + i);
			return list;
		}

		/// <summary>
		/// The table has as many columns as the first row has values.
		/// </summary>
		public static unsafe MAPIPropertyTable ToTable(SRowSet* rows)
		{
			int rowCount = (rows != null) ? rows->RowCount : 0;
			SRow* row0 = (rows != null) ? &rows->Row0 : null;
			int columnCount = (rowCount > 0) ? row0->ValueCount : 0;

			MAPIPropertyTable table = new MAPIPropertyTable(columnCount, rowCount);
			for (int r = 0; r < rowCount; r++)
			{
				SRow* row = row0 + r;
				int count = Math.Min(row->ValueCount, columnCount);
				for (int c = 0; c < count; c++)
					table[c, r] = ToProperty(row->Props + c);
			}
			return table;
		}

		/// <summary>
		/// Frees a row set as FreeProws does: each row's values, then the set.
		/// </summary>
		public static unsafe void Free(MAPIModule module, SRowSet* rows)
		{
			if (rows == null)
				return;
			SRow* row0 = &rows->Row0;
			for (int r = 0; r < rows->RowCount; r++)
				module.FreeBuffer(row0[r].Props);
			module.FreeBuffer(rows);
		}

		/// <summary>
		/// Copies each notification into event arguments before MAPI frees them, and queues the
		/// events on the thread in the order received.
		/// </summary>
		public static unsafe void QueueEvents(MAPIAdviseThread thread, MAPIAdviseSink sink, NOTIFICATION* data, int count)
		{
			for (int i = 0; i < count; i++)
			{
				NOTIFICATION* n = data + i;
				MAPIEventArgs e = new MAPIEventArgs();
				e.EventType = n->EventType;
				if ((n->EventType & fnevObjectEvents) != 0)
				{
					OBJECT_NOTIFICATION* obj = &n->Object;
					e.ObjectType = obj->ObjectType;
					e.EntryID = ToBytes(obj->EntryID);
					e.ParentEntryID = ToBytes(obj->ParentEntryID);
					e.OldEntryID = ToBytes(obj->OldEntryID);
					e.OldParentEntryID = ToBytes(obj->OldParentEntryID);
					e.Tags = (obj->TagArray != null) ? ToTags(obj->TagArray) : null;
				}
				thread.Add(sink, e);
			}
		}
	}
}
