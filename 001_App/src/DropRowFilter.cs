/*
 * The state DataGridEventBridge.DropRows shares with its row queries: the bridge and the list its
 * rows come from. A row lies before or at/after the drop place by its index against the bridge's
 * drop index, and a row's item is the list entry at the row's index (the bound item, or the row
 * itself when the grid is not bound).
 */
using System.Collections;
using System.Windows.Forms;

public sealed partial class DataGridEventBridge
{
	private sealed class DropRowFilter
	{
		public DataGridEventBridge Owner;

		public IList Rows;

		public bool IsBeforeDropRow(DataGridViewRow row)
		{
			return row.Index < Owner.GetDropRowIndex();
		}

		public bool IsAtOrAfterDropRow(DataGridViewRow row)
		{
			return row.Index >= Owner.GetDropRowIndex();
		}

		public object GetRowItem(DataGridViewRow row)
		{
			return Rows[row.Index];
		}

		public object GetRowItemValue(DataGridViewRow row)
		{
			return GetRowItem(row);
		}
	}
}
