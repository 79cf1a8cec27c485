/*
 * Exposes a table's rows as a sequence and builds a fresh MAPIPropertyRow view for each index.
 * MAPITools.QueryRows enumerates this to stream rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace MeltaFen.InteropServices.MAPI
{
	public struct MAPIPropertyRowSet : IEnumerable<MAPIPropertyRow>
	{
		private readonly MAPIPropertyTable table;

		internal MAPIPropertyRowSet(MAPIPropertyTable table)
		{
			this.table = table;
		}

		public MAPIPropertyTable Table
		{
			get { return this.table; }
		}

		public int Count
		{
			get { return this.table.RowCount; }
		}

		public MAPIPropertyRow this[int index]
		{
			get
			{
				// An index outside 0 to RowCount − 1 throws IndexOutOfRangeException here instead
				// of reaching the table.
				if ((index < 0) || (index >= table.RowCount))
				{
					throw new IndexOutOfRangeException();
				}
				return new MAPIPropertyRow(table, index);
			}
		}

		public IEnumerator<MAPIPropertyRow> GetEnumerator()
		{
			for (int i = 0; i < table.RowCount; i++)
			{
				yield return new MAPIPropertyRow(table, i);
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
