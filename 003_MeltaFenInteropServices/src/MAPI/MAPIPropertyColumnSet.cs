/*
 * Exposes a table's columns as a sequence and builds a new MAPIPropertyColumn view for each index
 * on every access.
 */
using System.Collections;
using System.Collections.Generic;

namespace MeltaFen.InteropServices.MAPI
{
	public struct MAPIPropertyColumnSet : IEnumerable<MAPIPropertyColumn>
	{
		private readonly MAPIPropertyTable table;

		internal MAPIPropertyColumnSet(MAPIPropertyTable table)
		{
			this.table = table;
		}

		public MAPIPropertyTable Table
		{
			get { return this.table; }
		}

		public int Count
		{
			get { return this.table.ColumnCount; }
		}

		public MAPIPropertyColumn this[int index]
		{
			get
			{
				// Bounds are checked here against ColumnCount, so index 3 on a three-column table
				// throws IndexOutOfRangeException before any view is made.
				if ((index < 0) || (index >= table.ColumnCount))
				{
					throw new System.IndexOutOfRangeException();
				}
				return new MAPIPropertyColumn(table, index);
			}
		}

		public IEnumerator<MAPIPropertyColumn> GetEnumerator()
		{
			for (int i = 0; i < table.ColumnCount; i++)
			{
				yield return new MAPIPropertyColumn(table, i);
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
