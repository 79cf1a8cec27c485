namespace MeltaFen.InteropServices.MAPI
{
	using System;

	internal class MAPITableObject : MAPIObject, IMAPITable
	{
		public MAPITableObject(MAPIModule module, int type, IntPtr ptr)
			: base(module, type, ptr)
		{
			this.InitializeTable();
		}

		public override Type InterfaceType
		{
			get { return typeof(IMAPITable); }
		}
	}

	internal class MAPIMessageObject : MAPIItemObject, IMAPIMessage
	{
		public MAPIMessageObject(MAPIModule module, int type, IntPtr ptr)
			: base(module, type, ptr)
		{
			// Adds the recipient and attachment tables to the item methods.
			this.InitializeMessage();
		}

		public override Type InterfaceType
		{
			get { return typeof(IMAPIMessage); }
		}
	}

	internal class MAPIStoreObject : MAPIItemObject, IMAPIStore
	{
		public MAPIStoreObject(MAPIModule module, int type, IntPtr ptr)
			: base(module, type, ptr)
		{
			// Adds notifications, OpenEntry and the receive folder table to the item methods.
			this.InitializeStore();
		}

		public override Type InterfaceType
		{
			get { return typeof(IMAPIStore); }
		}
	}

	internal class MAPISessionObject : MAPIObject, IMAPISession
	{
		public MAPISessionObject(MAPIModule module, int type, IntPtr ptr)
			: base(module, type, ptr)
		{
			this.InitializeSession();
		}

		public override Type InterfaceType
		{
			get { return typeof(IMAPISession); }
		}

		/// <summary>
		/// The session is logged off before its reference is released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && (this.ObjectPtr != IntPtr.Zero))
					this.Logoff(0);
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
