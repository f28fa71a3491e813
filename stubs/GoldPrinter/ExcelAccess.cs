// Stand-in for the GoldPrinter Excel helper (Excel automation): the members the export screens
// use. There is no Excel here, so the workbook is built with NPOI (one sheet, 1-based rows and
// columns as the callers give them) and Save writes it as an .xls file the user names.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;

namespace GoldPrinter
{
	public class ExcelAccess
	{
		private HSSFWorkbook book;
		private ISheet sheet;
		// A cell's style with one more change, kept so that equal changes share one style.
		private readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();

		// Starts a new workbook with one empty sheet.
		public void Open()
		{
			book = new HSSFWorkbook();
			sheet = book.CreateSheet("Sheet1");
			styles.Clear();
		}

		public void MergeCells(int startRow, int startCol, int endRow, int endCol)
		{
			sheet.AddMergedRegion(new CellRangeAddress(startRow - 1, endRow - 1, startCol - 1, endCol - 1));
		}

		public void SetFont(int startRow, int startCol, int endRow, int endCol, Font font)
		{
			IFont f = book.CreateFont();
			f.FontName = font.OriginalFontName ?? font.Name;
			f.FontHeightInPoints = font.SizeInPoints;
			f.IsBold = font.Bold;
			f.IsItalic = font.Italic;
			for (int r = startRow; r <= endRow; r++)
				for (int c = startCol; c <= endCol; c++)
					Restyle(Cell(r, c), "font" + f.Index, s => s.SetFont(f));
		}

		// One edge of the range: the top of its first row or the bottom of its last. As in Excel,
		// the weight set after the line style draws the line in that weight.
		public void SetBordersEdge(int startRow, int startCol, int endRow, int endCol, ExcelConstants.BordersEdge edge, ExcelConstants.BordersLineStyle lineStyle, ExcelConstants.BordersWeight weight)
		{
			BorderStyle line = weight == ExcelConstants.BordersWeight.xlMedium ? BorderStyle.Medium : BorderStyle.Thin;
			bool top = edge == ExcelConstants.BordersEdge.xlTop;
			for (int c = startCol; c <= endCol; c++)
				Restyle(Cell(top ? startRow : endRow, c), (top ? "top" : "bottom") + line, s => { if (top) s.BorderTop = line; else s.BorderBottom = line; });
		}

		// Fits columns startCol..endCol to the longest text of rows startRow..endRow.
		public void SetColumnWidth(int startRow, int endRow, int startCol, int endCol)
		{
			for (int c = startCol; c <= endCol; c++)
			{
				int width = 8;
				for (int r = startRow; r <= endRow; r++)
				{
					IRow row = sheet.GetRow(r - 1);
					ICell cell = row == null ? null : row.GetCell(c - 1);
					if (cell == null) continue;
					int w = 2;
					foreach (char ch in cell.StringCellValue) w += ch > 0xff ? 2 : 1;
					width = Math.Max(width, w);
				}
				sheet.SetColumnWidth(c - 1, Math.Min(width, 255) * 256);
			}
		}

		// The text goes into the first cell of the range.
		public void SetCellText(int startRow, int startCol, int endRow, int endCol, string text)
		{
			Cell(startRow, startCol).SetCellValue(text);
		}

		// The table's rows from (startRow, startCol) on, as text.
		public void SetCellText(DataTable table, int startRow, int startCol, bool flag)
		{
			for (int r = 0; r < table.Rows.Count; r++)
				for (int c = 0; c < table.Columns.Count; c++)
					Cell(startRow + r, startCol + c).SetCellValue(Convert.ToString(table.Rows[r][c]));
		}

		// Asks for a file name, as Excel's Save does, and writes the workbook there.
		public void Save()
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "Excel文件(*.xls)|*.xls";
				if (dialog.ShowDialog() != DialogResult.OK) return;
				using (FileStream file = new FileStream(dialog.FileName, FileMode.Create, FileAccess.Write))
					book.Write(file);
			}
		}

		private ICell Cell(int row, int col)
		{
			IRow r = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
			return r.GetCell(col - 1) ?? r.CreateCell(col - 1);
		}

		private void Restyle(ICell cell, string change, Action<ICellStyle> apply)
		{
			string key = cell.CellStyle.Index + "/" + change;
			ICellStyle style;
			if (!styles.TryGetValue(key, out style))
			{
				style = book.CreateCellStyle();
				style.CloneStyleFrom(cell.CellStyle);
				apply(style);
				styles[key] = style;
			}
			cell.CellStyle = style;
		}
	}

	public class ExcelConstants
	{
		public enum BordersEdge { xlTop, xlBottom, Top = xlTop, Bottom = xlBottom }
		public enum BordersLineStyle { xlLineStyleNone, Solid }
		public enum BordersWeight { xlMedium, Thin }
	}
}
