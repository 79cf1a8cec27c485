/*
 * Identifies a named property by property type, a GUID, and either a numeric id or a string name.
 * It can't be changed once built.
 */
using System;
using System.Runtime.InteropServices;

namespace MeltaFen.InteropServices.MAPI
{
	public struct MAPIPropertyName
	{
		/// <summary>
		/// A default-constructed value has an empty Guid, a type and id of zero, and a null name.
		/// </summary>
		private readonly int propertyType;
		private readonly Guid guid;
		private readonly int id;
		private readonly string name;

		public MAPIPropertyName(int type, Guid guid, int id)
		{
			this.propertyType = type;
			this.guid = guid;
			this.id = id;
			this.name = null;
		}

		/// <summary>
		/// This form leaves id at zero; the numeric form leaves name null.
		/// </summary>
		public MAPIPropertyName(int type, Guid guid, string name)
		{
			this.propertyType = type;
			this.guid = guid;
			this.id = 0;
			this.name = name;
		}

		public int PropertyType
		{
			get { return this.propertyType; }
		}

		public Guid Guid
		{
			get { return this.guid; }
		}

		public int Id
		{
			get { return this.id; }
		}

		public string Name
		{
			get { return this.name; }
		}
	}
}
