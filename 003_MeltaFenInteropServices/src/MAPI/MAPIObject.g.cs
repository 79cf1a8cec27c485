#pragma warning disable 1591

namespace MeltaFen.InteropServices.MAPI
{
	using System;
	using System.Runtime.InteropServices;

	internal class MAPIObject : ComObject, IMAPIObject
	{
		private readonly MAPIModule module;
		private int slot;
		private readonly int type;
		private DGetLastError pGetLastError;
		private DOpenEntry pOpenEntry;
		private DAdvise pAdvise;
		private DUnadvise pUnadvise;
		private DGetProps pGetProps;
		private DGetTags pGetPropList;
		private DGetIDsFromNames pGetIDsFromNames;
		private DGetTable pGetRecipientTable;
		private DGetTable pGetAttachmentTable;
		private DGetTable pGetContentsTable;
		private DGetTable pGetHierarchyTable;
		private DSetColumns pSetColumns;
		private DGetTags pQueryColumns;
		private DGetRowCount pGetRowCount;
		private DSeekRow pSeekRow;
		private DQueryPosition pQueryPosition;
		private DQueryRows pQueryRows;
		private DGetTable pGetMsgStoresTable;
		private DOpenMsgStore pOpenMsgStore;
		private DLogoff pLogoff;
		private DGetTable pGetReceiveFolderTable;

		private unsafe Exception GetException(int hresult)
		{
			// get the last error
			if (this.pGetLastError != null)
			{
				MAPIERROR* error;
				int result = this.pGetLastError(this.ObjectPtr, hresult, Tools.MAPI_UNICODE, &error);
				if (result == Tools.NOERROR && error != null)
				{
					String message = Tools.PtrToString(error->Error, Tools.MAPI_UNICODE);
					this.module.FreeBuffer(error);
					if (message != null)
						return new MAPIException(message, hresult);
				}
			}

			// use the result
			return new MAPIException(String.Empty, hresult);
		}

		private unsafe IMAPITable GetTable(DGetTable pGetTable, int flags)
		{
			this.RequireNotDisposed();
			if (pGetTable == null)
				throw new NotSupportedException();

			IntPtr ptr;
			int hresult = pGetTable(this.ObjectPtr, flags, &ptr);
			if (hresult < 0)
				throw this.GetException(hresult);

			try { return new MAPITableObject(this.module, 0, ptr); }
			finally { Marshal.Release(ptr); }
		}

		private unsafe int[] GetTags(DGetTags pGetTags, int flags)
		{
			this.RequireNotDisposed();
			if (pGetTags == null)
				throw new NotSupportedException();

			SPropTagArray* pta;
			int hresult = pGetTags(this.ObjectPtr, flags, &pta);
			if (hresult < 0)
				throw this.GetException(hresult);

			try { return Tools.ToTags(pta); }
			finally { this.module.FreeBuffer(pta); }
		}

		protected void InitializeContainer()
		{
			this.GetMethodPtr(14, out this.pGetContentsTable);
			this.GetMethodPtr(15, out this.pGetHierarchyTable);
			this.GetMethodPtr(16, out this.pOpenEntry);
		}

		protected void InitializeItem()
		{
			this.GetMethodPtr(3, out this.pGetLastError);
			this.GetMethodPtr(5, out this.pGetProps);
			this.GetMethodPtr(6, out this.pGetPropList);
			this.GetMethodPtr(13, out this.pGetIDsFromNames);
		}

		protected void InitializeMessage()
		{
			this.GetMethodPtr(18, out this.pGetRecipientTable);
			this.GetMethodPtr(14, out this.pGetAttachmentTable);
		}

		protected void InitializeSession()
		{
			this.GetMethodPtr(3, out this.pGetLastError);
			this.GetMethodPtr(4, out this.pGetMsgStoresTable);
			this.GetMethodPtr(5, out this.pOpenMsgStore);
			this.GetMethodPtr(9, out this.pOpenEntry);
			this.GetMethodPtr(11, out this.pAdvise);
			this.GetMethodPtr(12, out this.pUnadvise);
			this.GetMethodPtr(17, out this.pLogoff);
		}

		protected void InitializeStore()
		{
			this.GetMethodPtr(14, out this.pAdvise);
			this.GetMethodPtr(15, out this.pUnadvise);
			this.GetMethodPtr(17, out this.pOpenEntry);
			this.GetMethodPtr(20, out this.pGetReceiveFolderTable);
		}

		protected void InitializeTable()
		{
			this.GetMethodPtr(3, out this.pGetLastError);
			this.GetMethodPtr(7, out this.pSetColumns);
			this.GetMethodPtr(8, out this.pQueryColumns);
			this.GetMethodPtr(9, out this.pGetRowCount);
			this.GetMethodPtr(10, out this.pSeekRow);
			this.GetMethodPtr(12, out this.pQueryPosition);
			this.GetMethodPtr(19, out this.pQueryRows);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.slot >= 0))
			{
				this.module.Arena.Remove(this.slot);
				this.slot = -1;
			}

			base.Dispose(disposing);
		}

		public MAPIObject(MAPIModule module, int type, IntPtr ptr)
			: base(ptr)
		{
			this.module = module;
			this.type = type;
			this.slot = module.Arena.Add(this);
		}

		public MAPIModule Module
		{
			get { return this.module; }
		}

		public virtual Type InterfaceType
		{
			get { return typeof(IMAPIObject); }
		}

		public int Type
		{
			get { return this.type; }
		}

		public IMAPITable GetStoresTable(int flags)
		{
			return this.GetTable(this.pGetMsgStoresTable, flags);
		}

		public unsafe MAPIPropertyList GetProps(int[] tags, int flags)
		{
			this.RequireNotDisposed();
			if (this.pGetProps == null)
				throw new NotSupportedException();

			fixed (int* pTags = Tools.ToTagArray(tags))
			{
				Int32 hresult;
				Int32 count;
				SPropValue* props;
				hresult = this.pGetProps(this.ObjectPtr, pTags, flags, &count, &props);
				if (hresult < 0)
					throw this.GetException(hresult);

				try { return Tools.ToList(props, count); }
				finally { this.module.FreeBuffer(props); }
			}
		}

		public int[] GetPropList(int flags)
		{
			return this.GetTags(this.pGetPropList, flags);
		}

		public unsafe int[] GetTags(MAPIPropertyName[] names, int flags)
		{
			if (names == null)
				throw new ArgumentNullException("names");
			this.RequireNotDisposed();

			Guid[] pg = new Guid[names.Length];
			MAPINAMEID[] pn = new MAPINAMEID[names.Length];

			// build native structure
			MAPINAMEID*[] pni = new MAPINAMEID*[names.Length];
			fixed (Guid* pGuids = pg)
			fixed (MAPINAMEID* pNames = pn)
			fixed (MAPINAMEID** pPtrs = pni)
			{
				for (int i = 0; i < names.Length; i++)
				{
					MAPIPropertyName mn = names[i];
					MAPINAMEID nid = new MAPINAMEID { Guid = pGuids + i };
					if (mn.Name != null)
					{
						nid.Type = NameIDType.NAME;
						nid.Kind.NamePtr = Marshal.StringToHGlobalUni(mn.Name);
					}
					else
					{
						nid.Type = NameIDType.NUMBER;
						nid.Kind.Id = mn.Id;
					}
					pg[i] = mn.Guid;
					pn[i] = nid;
					pni[i] = pNames + i;
				}

				// call the method
				try
				{
					SPropTagArray* tags;
					int hresult = this.pGetIDsFromNames(this.ObjectPtr, names.Length, pPtrs, flags, &tags);
					if (hresult < 0)
						throw this.GetException(hresult);

					try
					{
						// convert and return
						int[] propTags = Tools.ToTags(tags);
						for (int i = 0; i < propTags.Length; i++)
						{
							propTags[i] = (propTags[i] == Tools.PT_ERROR) ?
								Tools.PT_UNSPECIFIED : Tools.ChangeType(propTags[i], names[i].PropertyType);
						}
						return propTags;
					}
					finally
					{
						this.module.FreeBuffer(tags);
					}
				}
				finally
				{
					// free name id's
					foreach (MAPINAMEID id in pn)
					{
						if (id.Type == NameIDType.NAME)
							Marshal.FreeHGlobal(id.Kind.NamePtr);
					}
				}
			}
		}

		public IMAPITable GetRecipientTable(int flags)
		{
			return this.GetTable(this.pGetRecipientTable, flags);
		}

		public IMAPITable GetAttachmentTable(int flags)
		{
			return this.GetTable(this.pGetAttachmentTable, flags);
		}

		public IMAPITable GetContentsTable(int flags)
		{
			return this.GetTable(this.pGetContentsTable, flags);
		}

		public IMAPITable GetHierarchyTable(int flags)
		{
			return this.GetTable(this.pGetHierarchyTable, flags);
		}

		public unsafe void SetColumns(int[] tags, int flags)
		{
			this.RequireNotDisposed();
			if (this.pSetColumns == null)
				throw new NotSupportedException();

			fixed (int* tagsPtr = Tools.ToTagArray(tags))
			{
				Int32 hresult = this.pSetColumns(this.ObjectPtr, tagsPtr, flags);
				if (hresult < 0)
					throw this.GetException(hresult);
			}
		}

		public int[] QueryColumns(int flags)
		{
			return this.GetTags(this.pQueryColumns, flags);
		}

		public unsafe Int32 GetRowCount(int flags)
		{
			this.RequireNotDisposed();
			if (this.pGetRowCount == null)
				throw new NotSupportedException();

			Int32 count;
			Int32 hresult = this.pGetRowCount(this.ObjectPtr, flags, &count);
			if (hresult < 0)
				throw this.GetException(hresult);

			return count;
		}

		public unsafe void SeekRow(int origin, int count)
		{
			this.RequireNotDisposed();
			if (this.pSeekRow == null)
				throw new NotSupportedException();

			Int32 hresult = this.pSeekRow(this.ObjectPtr, origin, count, null);
			if (hresult < 0)
				throw this.GetException(hresult);
		}

		public unsafe Int32 QueryPosition()
		{
			this.RequireNotDisposed();
			if (this.pQueryPosition == null)
				throw new NotSupportedException();

			Int32 position, numerator, denominator;
			Int32 hresult = this.pQueryPosition(this.ObjectPtr, &position, &numerator, &denominator);
			if (hresult < 0)
				throw this.GetException(hresult);

			return position;
		}

		public unsafe MAPIPropertyTable QueryRows(int count, int flags)
		{
			this.RequireNotDisposed();
			if (this.pQueryRows == null)
				throw new NotSupportedException();

			SRowSet* rows;
			int hresult = this.pQueryRows(this.ObjectPtr, count, flags, &rows);
			if (hresult < 0)
				throw this.GetException(hresult);

			try { return Tools.ToTable(rows); }
			finally { Tools.Free(this.module, rows); }
		}

		public unsafe IMAPIStore OpenStore(byte[] id, int flags)
		{
			this.RequireNotDisposed();
			if (this.pOpenMsgStore == null)
				throw new NotSupportedException();

			int length = id != null ? id.Length : 0;
			fixed (byte* pId = id)
			{
				IntPtr ptr;
				int hresult = this.pOpenMsgStore(this.ObjectPtr, IntPtr.Zero, length, pId, null, flags, &ptr);
				if (hresult < 0)
					throw this.GetException(hresult);

				try { return new MAPIStoreObject(this.module, Tools.MAPI_STORE, ptr); }
				finally { Marshal.Release(ptr); }
			}
		}

		public unsafe IMAPIObject OpenEntry(byte[] id, int flags)
		{
			this.RequireNotDisposed();
			if (this.pOpenEntry == null)
				throw new NotSupportedException();

			int length = id != null ? id.Length : 0;
			fixed (byte* pId = id)
			{
				Int32 objType;
				IntPtr ptr;
				int hresult = this.pOpenEntry(this.ObjectPtr, length, pId, null, flags, &objType, &ptr);
				if (hresult < 0)
					throw this.GetException(hresult);

				try
				{
					switch (objType)
					{
						case Tools.MAPI_ABCONT:
						case Tools.MAPI_FOLDER:
							return new MAPIContainerObject(this.module, objType, ptr);

						case Tools.MAPI_MAILUSER:
						case Tools.MAPI_DISTLIST:
							return new MAPIItemObject(this.module, objType, ptr);

						case Tools.MAPI_MESSAGE:
							return new MAPIMessageObject(this.module, objType, ptr);

						case Tools.MAPI_SESSION:
							return new MAPISessionObject(this.module, objType, ptr);

						case Tools.MAPI_STORE:
							return new MAPIStoreObject(this.module, objType, ptr);

						default:
							return new MAPIObject(this.module, objType, ptr);
					}
				}
				finally { Marshal.Release(ptr); }
			}
		}

		public void Logoff(int flags)
		{
			this.RequireNotDisposed();
			if (this.pLogoff == null)
				throw new NotSupportedException();

			int hresult = this.pLogoff(this.ObjectPtr, IntPtr.Zero, flags, 0);
			if (hresult < 0)
				throw this.GetException(hresult);
		}

		public IMAPITable GetReceiveFolderTable(int flags)
		{
			return this.GetTable(this.pGetReceiveFolderTable, flags);
		}

		public unsafe Int32 Advise(byte[] id, int mask, MAPIAdviseSink sink)
		{
			if (sink == null)
				throw new ArgumentNullException("sink");
			this.RequireNotDisposed();
			if (this.pAdvise == null)
				throw new NotSupportedException();
			if (sink.ObjectPtr == IntPtr.Zero)
				throw new InvalidOperationException("The sink is disposed.");

			int length = id != null ? id.Length : 0;
			fixed (byte* pId = id)
			{
				int conn;
				int hresult = this.pAdvise(this.ObjectPtr, length, pId, mask, sink.ObjectPtr, &conn);
				if (hresult < 0)
					throw this.GetException(hresult);

				return conn;
			}
		}

		public void Unadvise(Int32 conn)
		{
			this.RequireNotDisposed();
			if (this.pUnadvise == null)
				throw new NotSupportedException();

			int hresult = this.pUnadvise(this.ObjectPtr, conn);
			if (hresult < 0)
				throw this.GetException(hresult);
		}
	}
}
