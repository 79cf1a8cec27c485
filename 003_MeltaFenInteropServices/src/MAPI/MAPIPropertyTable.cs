/*
 * Stores a rectangular block of properties in a two-dimensional array indexed column first. Rows
 * and Columns give views that share this same storage.
 */
namespace MeltaFen.InteropServices.MAPI
{
	public class MAPIPropertyTable
	{
		private readonly int columnCount;
		private readonly int rowCount;
		private readonly MAPIProperty[,] array;

		internal MAPIPropertyTable(int columnCount, int rowCount)
		{
			this.columnCount = columnCount;
			this.rowCount = rowCount;
			// For example, columnCount 3 and rowCount 2 give Rows.Count 2 with 3 entries in each
			// row, and entry 2 of row 1 is array[2, 1].
			array = new MAPIProperty[columnCount, rowCount];
		}

		internal int ColumnCount
		{
			get { return this.columnCount; }
		}

		internal int RowCount
		{
			get { return this.rowCount; }
		}

		public MAPIProperty this[int column, int row]
		{
			get { return array[column, row]; }
			
			internal set { array[column, row] = value; }
		}

		public MAPIPropertyColumnSet Columns
		{
			get { return new MAPIPropertyColumnSet(this); }
		}

		public MAPIPropertyRowSet Rows
		{
			get { return new MAPIPropertyRowSet(this); }
		}
	}
}
