/*
 * Shows one column of a MAPIPropertyTable as a property set without copying. It keeps only the
 * table and column index, and every read goes to the table, so it sees later writes.
 */
using System.Collections;
using System.Collections.Generic;

namespace MeltaFen.InteropServices.MAPI
{
	public struct MAPIPropertyColumn : IMAPIPropertySet
	{
		private readonly MAPIPropertyTable table;
		private readonly int index;

		internal MAPIPropertyColumn(MAPIPropertyTable table, int index)
		{
			this.table = table;
			this.index = index;
		}

		public MAPIPropertyTable Table
		{
			get { return this.table; }
		}

		public int Index
		{
			get { return this.index; }
		}

		#region IMAPIPropertySet Members

		public int Count
		{
			get { return this.table.RowCount; }
		}

		/// <summary>
		/// Here i is the row. An out-of-range i or column fails in the table's two-dimensional
		/// array, not in this indexer.
		/// </summary>
		public MAPIProperty this[int i]
		{
			get { return this.table[index, i]; }
			
			internal set { this.table[index, i] = value; }
		}

		#endregion

		#region IEnumerable<MAPIProperty> Members

		public IEnumerator<MAPIProperty> GetEnumerator()
		{
			for (int i = 0; i < this.table.RowCount; i++)
			{
				yield return this.table[index, i];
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
