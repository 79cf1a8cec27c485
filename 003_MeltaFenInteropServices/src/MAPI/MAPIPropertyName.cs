using System;
using System.Runtime.InteropServices;

namespace MeltaFen.InteropServices.MAPI
{
	/// <summary>
	/// Names a property either by numeric id or by string within a property set guid.
	/// </summary>
	public struct MAPIPropertyName
	{
		private readonly int tag;
		private readonly Guid guid;
		private readonly int iid;
		private readonly string name;

		public MAPIPropertyName(int type, Guid guid, int iid)
		{
			this.tag = type;
			this.guid = guid;
			this.iid = iid;
			this.name = null;
		}

		/// <summary>
		/// This form leaves iid at zero; the numeric form leaves name null.
		/// </summary>
		public MAPIPropertyName(int type, Guid guid, string name)
		{
			this.tag = type;
			this.guid = guid;
			this.iid = 0;
			this.name = name;
		}

		public int Tag
		{
			get { return this.tag; }
		}

		public Guid Guid
		{
			get { return this.guid; }
		}

		public int IID
		{
			get { return this.iid; }
		}

		public string Name
		{
			get { return this.name; }
		}
	}
}
