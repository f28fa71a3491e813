// Stand-in for the GoldPrinter Excel helper (Excel automation): the members the export screens
// use. There is no Excel here, so the sheet is kept as text cells (1-based row and column) and
// Save writes it as a tab-separated file the user names; fonts, borders and widths are not kept.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GoldPrinter
{
	public class ExcelAccess
	{
		private readonly Dictionary<int, Dictionary<int, string>> cells = new Dictionary<int, Dictionary<int, string>>();

		public void Open()
		{
			cells.Clear();
		}

		public void MergeCells(int startRow, int startCol, int endRow, int endCol)
		{
		}

		public void SetFont(int startRow, int startCol, int endRow, int endCol, Font font)
		{
		}

		public void SetBordersEdge(int startRow, int startCol, int endRow, int endCol, ExcelConstants.BordersEdge edge, ExcelConstants.BordersLineStyle lineStyle, ExcelConstants.BordersWeight weight)
		{
		}

		public void SetColumnWidth(int startRow, int endRow, int startCol, int endCol)
		{
		}

		// The text goes into the first cell of the range.
		public void SetCellText(int startRow, int startCol, int endRow, int endCol, string text)
		{
			Set(startRow, startCol, text);
		}

		// The table's rows from (startRow, startCol) on.
		public void SetCellText(DataTable table, int startRow, int startCol, bool flag)
		{
			for (int r = 0; r < table.Rows.Count; r++)
				for (int c = 0; c < table.Columns.Count; c++)
					Set(startRow + r, startCol + c, System.Convert.ToString(table.Rows[r][c]));
		}

		// Asks for a file name and writes the sheet there.
		public void Save()
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "Excel文件(*.xls)|*.xls";
				if (dialog.ShowDialog() != DialogResult.OK) return;
				StringBuilder text = new StringBuilder();
				int lastRow = cells.Count == 0 ? 0 : cells.Keys.Max();
				for (int r = 1; r <= lastRow; r++)
				{
					Dictionary<int, string> row;
					if (cells.TryGetValue(r, out row))
						text.Append(string.Join("\t", Enumerable.Range(1, row.Keys.Max()).Select(c => row.ContainsKey(c) ? row[c] : "")));
					text.AppendLine();
				}
				File.WriteAllText(dialog.FileName, text.ToString(), Encoding.UTF8);
			}
		}

		private void Set(int row, int col, string text)
		{
			if (!cells.ContainsKey(row)) cells[row] = new Dictionary<int, string>();
			cells[row][col] = text;
		}
	}

	public class ExcelConstants
	{
		public enum BordersEdge { xlTop, xlBottom, Top = xlTop, Bottom = xlBottom }
		public enum BordersLineStyle { xlLineStyleNone, Solid }
		public enum BordersWeight { xlMedium, Thin }
	}
}
