// Stand-in for the EF framework's grid: the C1 grid with the EF tick column check_option and the
// counts the designer code sets. Written from the callers in src/.
using System.ComponentModel;

namespace EF
{
	public class EFGrid : C1.Win.C1FlexGrid.C1FlexGrid
	{
		public EFGrid(IContainer container) { container.Add(this); }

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
