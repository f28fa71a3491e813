// Stand-in for the EF framework's grid: the C1 grid with the EF tick column check_option and the
// counts the designer code sets. Written from the callers in src/.
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace EF
{
	public class EFGrid : C1.Win.C1FlexGrid.C1FlexGrid
	{
		// The right-click menu: 新增 while EFAllowMenuNew.
		public EFGrid(IContainer container)
		{
			container.Add(this);
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.Add("新增", null, (s, e) => AddNewRow());
			menu.Opening += (s, e) => e.Cancel = !EFAllowMenuNew;
			Controls[0].ContextMenuStrip = menu;
		}

		// Appends an empty row, ticked where the grid has the tick column, and moves to it.
		private void AddNewRow()
		{
			Rows.Count++;
			if (Cols.Contains("check_option")) this[Rows.Count - 1, "check_option"] = true;
			Row = Rows.Count - 1;
		}

		public bool EFAllowMenu { get; set; }
		public bool EFAllowMenuChoice { get; set; }
		public bool EFAllowMenuChoiceAll { get; set; }
		public bool EFAllowMenuNew { get; set; }
		public bool EFAllowMenuSaveAs { get; set; }

		// The number of ticked rows; recounted whenever a tick or the rows change.
		public int EFChoiceCount { get; set; }

		public int EFCols { get { return Cols.Count; } set { Cols.Count = value; } }
		public int EFUserCols { get { return Cols.Count - 1; } set { Cols.Count = value + 1; } }
		public int EFRows { get { return Rows.Count; } set { Rows.Count = value; } }
		public int EFUserRows { get { return Rows.Count - 1; } set { Rows.Count = value + 1; } }

		// After the code filled the rows itself: shows them and recounts the ticks.
		public void SetGridStyle() { Refill(); }

		// Appends a totals row (a node row) with the sums of the named columns.
		public void Sum(params string[] colNames)
		{
			int last = Rows.Count;
			Rows.Count = last + 1;
			Rows[last].IsNode = true;
			foreach (string c in colNames)
			{
				decimal sum = 0, v;
				for (int r = 1; r < last; r++)
					if (!Rows[r].IsNode && decimal.TryParse(GetDataDisplay(r, c), NumberStyles.Any, CultureInfo.InvariantCulture, out v)) sum += v;
				this[last, c] = sum.ToString(CultureInfo.InvariantCulture);
			}
		}

		protected override void OnDataChanged(int row, int col)
		{
			if (!Cols.Contains("check_option") || (col != -1 && Cols[col].Name != "check_option")) return;
			int n = 0;
			for (int i = 1; i < Rows.Count; i++)
				if (true.Equals(this[i, "check_option"])) n++;
			EFChoiceCount = n;
		}
	}
}
