/*
 * Holds a fixed number of properties in an array sized at construction. Entries start as default
 * values (Tag 0, Value null) until internal code fills them, and the length never changes.
 */
using System.Collections;
using System.Collections.Generic;

namespace MeltaFen.InteropServices.MAPI
{
	public class MAPIPropertyList : IMAPIPropertySet
	{
		private readonly MAPIProperty[] array;

		internal MAPIPropertyList(int count)
		{
			this.array = new MAPIProperty[count];
		}

		#region IMAPIPropertySet Members

		public int Count
		{
			get { return this.array.Length; }
		}

		public MAPIProperty this[int index]
		{
			get { return this.array[index]; }
			
			internal set { this.array[index] = value; }
		}

		#region IEnumerable<MAPIProperty> Members

		public IEnumerator<MAPIProperty> GetEnumerator()
		{
			// The cast selects the array's generic enumerator, which yields MAPIProperty values
			// directly.
			return ((IEnumerable<MAPIProperty>) this.array).GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.array.GetEnumerator();
		}

		#endregion

		#endregion
	}
}
