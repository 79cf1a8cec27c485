/*
 * Shows one row of a MAPIPropertyTable as a property set. It stores only the table and row index,
 * so reads and internal writes go straight to the table.
 */
using System.Collections;
using System.Collections.Generic;

namespace MeltaFen.InteropServices.MAPI
{
	public struct MAPIPropertyRow : IMAPIPropertySet
	{
		private readonly MAPIPropertyTable table;
		private readonly int index;

		internal MAPIPropertyRow(MAPIPropertyTable table, int index)
		{
			this.table = table;
			this.index = index;
		}

		public int Index
		{
			get { return this.index; }
		}

		#region IMAPIPropertySet Members

		public int Count
		{
			get { return this.table.ColumnCount; }
		}

		/// <summary>
		/// The table is indexed column first, so element i of this row is table[i, index]. Count is
		/// the column count.
		/// </summary>
		public MAPIProperty this[int i]
		{
			get { return this.table[i, index]; }

			internal set { this.table[i, index] = value; }
		}

		#endregion

		#region IEnumerable<MAPIProperty> Members

		public IEnumerator<MAPIProperty> GetEnumerator()
		{
			for (int i = 0; i < this.table.ColumnCount; i++)
			{
				yield return this.table[i, index];
			}
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion
	}
}
