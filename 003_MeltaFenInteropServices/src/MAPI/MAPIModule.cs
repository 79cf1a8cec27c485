using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MeltaFen.InteropServices.MAPI
{
	/// <summary>
	/// The MAPI32 library, loaded into the process and tracked by an arena. Disposing it frees the
	/// library; the arena uninitializes it first.
	/// </summary>
	internal class MAPIModule : NativeModule, IMAPIModule
	{
		private const string DefaultName = "MAPI32.DLL";
		private const int PR_DISPLAY_NAME_A = 0x3001001E;

		private readonly MAPIArena arena;
		private int slot;
		private bool initialized;

		private readonly DMAPIInitialize pInitialize;
		private readonly DMAPIUninitialize pUninitialize;
		private readonly DMAPILogonEx pLogonEx;
		private readonly DMAPIFreeBuffer pFreeBuffer;
		private readonly DMAPIAdminProfiles pAdminProfiles;

		public MAPIModule(MAPIArena arena)
			: this(arena, DefaultName)
		{
		}

		public MAPIModule(MAPIArena arena, string name)
			: base(name)
		{
			this.GetMethodPtr("MAPIInitialize", out this.pInitialize);
			this.GetMethodPtr("MAPIUninitialize", out this.pUninitialize);
			this.GetMethodPtr("MAPILogonEx", out this.pLogonEx);
			this.GetMethodPtr("MAPIFreeBuffer", out this.pFreeBuffer);
			this.GetMethodPtr("MAPIAdminProfiles", out this.pAdminProfiles);

			this.arena = arena;
			this.slot = arena.Add(this);
		}

		public MAPIArena Arena
		{
			get { return this.arena; }
		}

		public Type InterfaceType
		{
			get { return typeof(IMAPIModule); }
		}

		public int Type
		{
			get { return 0; }
		}

		public bool IsInitialized
		{
			get { return this.initialized; }
		}

		/// <summary>
		/// Calls MAPIInitialize with a MAPIINIT_0 of the given version and flags.
		/// </summary>
		public unsafe void Initialize(int version, int flags)
		{
			this.RequireNotDisposed();
			MAPIINIT init = new MAPIINIT { Version = version, Flags = flags };
			int hresult = this.pInitialize(&init);
			if (hresult < 0)
				throw new MAPIException(String.Empty, hresult);
			this.initialized = true;
		}

		public void Uninitialize()
		{
			this.RequireNotDisposed();
			this.pUninitialize();
			this.initialized = false;
		}

		/// <summary>
		/// The profile and password are passed as Unicode when the flags hold MAPI_UNICODE.
		/// </summary>
		public unsafe IMAPISession LogonEx(string profile, string password, int flags)
		{
			this.RequireNotDisposed();
			bool unicode = (flags & Tools.MAPI_UNICODE) != 0;
			IntPtr pProfile = unicode ? Marshal.StringToHGlobalUni(profile) : Marshal.StringToHGlobalAnsi(profile);
			IntPtr pPassword = unicode ? Marshal.StringToHGlobalUni(password) : Marshal.StringToHGlobalAnsi(password);
			try
			{
				IntPtr ptr;
				int hresult = this.pLogonEx(IntPtr.Zero, pProfile, pPassword, flags, &ptr);
				if (hresult < 0)
					throw new MAPIException(String.Empty, hresult);

				try { return new MAPISessionObject(this, Tools.MAPI_SESSION, ptr); }
				finally { Marshal.Release(ptr); }
			}
			finally
			{
				Marshal.FreeHGlobal(pProfile);
				Marshal.FreeHGlobal(pPassword);
			}
		}

		/// <summary>
		/// Reads the names of the profiles from the profile table of the profile administration
		/// object. A module not yet initialized is initialized for the call only.
		/// </summary>
		public IEnumerable<string> GetProfiles()
		{
			this.RequireNotDisposed();
			bool initialize = !this.initialized;
			if (initialize)
				this.Initialize(0, 0);
			try { return this.ReadProfiles(); }
			finally
			{
				if (initialize)
					this.Uninitialize();
			}
		}

		private unsafe List<string> ReadProfiles()
		{
			IntPtr ptr;
			int hresult = this.pAdminProfiles(0, &ptr);
			if (hresult < 0)
				throw new MAPIException(String.Empty, hresult);

			List<string> profiles = new List<string>();
			using (ComObject admin = new ComObject(ptr))
			{
				Marshal.Release(ptr);

				// IProfAdmin::GetProfileTable is the slot after IUnknown and GetLastError.
				DGetTable pGetProfileTable;
				admin.GetMethodPtr(4, out pGetProfileTable);
				IntPtr tablePtr;
				hresult = pGetProfileTable(admin.ObjectPtr, 0, &tablePtr);
				if (hresult < 0)
					throw new MAPIException(String.Empty, hresult);

				IMAPITable table;
				try { table = new MAPITableObject(this, 0, tablePtr); }
				finally { Marshal.Release(tablePtr); }

				using (table)
				{
					table.SetColumns(new int[] { PR_DISPLAY_NAME_A }, MAPIConstants.SetColumnsOptions.None);
					foreach (IMAPIPropertySet row in MAPITools.QueryRows(table, 64))
					{
						string name = (string)row[0].Value;
						if (name != null)
							profiles.Add(name);
					}
				}
			}
			return profiles;
		}

		internal unsafe void FreeBuffer(void* buffer)
		{
			if (buffer != null)
				this.pFreeBuffer(buffer);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.slot >= 0))
			{
				this.arena.Remove(this.slot);
				this.slot = -1;
			}

			base.Dispose(disposing);
		}
	}
}
