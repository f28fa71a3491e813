// Stand-in for MM.LiteExcel, the MM subsystem's small .xls reader (FormACEXCEL loads a sheet into
// its grid with it), reading through NPOI. Cells[row, col] count from 0; an empty cell's Value is
// null; Rows.Count and Columns.Count reach the last row and the last column in use.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;

namespace MM.LiteExcel
{
	public class ExcelFile
	{
		public readonly List<ExcelWorksheet> Worksheets = new List<ExcelWorksheet>();

		public void LoadXls(string fileName)
		{
			Worksheets.Clear();
			using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			using (IWorkbook book = WorkbookFactory.Create(file))
				for (int i = 0; i < book.NumberOfSheets; i++)
					Worksheets.Add(new ExcelWorksheet(book.GetSheetAt(i)));
		}
	}

	public class ExcelWorksheet
	{
		public readonly string Name;
		public readonly ExcelCellCollection Cells = new ExcelCellCollection();
		public readonly ExcelRowColumnCollection Rows = new ExcelRowColumnCollection();
		public readonly ExcelRowColumnCollection Columns = new ExcelRowColumnCollection();

		internal ExcelWorksheet(ISheet sheet)
		{
			Name = sheet.SheetName;
			foreach (IRow row in sheet)
				foreach (ICell cell in row)
				{
					object value = Value(cell, cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType);
					if (value == null) continue;
					Cells.values[Tuple.Create(cell.RowIndex, cell.ColumnIndex)] = value;
					Rows.Count = Math.Max(Rows.Count, cell.RowIndex + 1);
					Columns.Count = Math.Max(Columns.Count, cell.ColumnIndex + 1);
				}
		}

		private static object Value(ICell cell, CellType type)
		{
			switch (type)
			{
				case CellType.String: return cell.StringCellValue;
				case CellType.Boolean: return cell.BooleanCellValue;
				case CellType.Numeric: return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
				default: return null;
			}
		}
	}

	public class ExcelCell
	{
		public readonly object Value;
		internal ExcelCell(object value) { Value = value; }
	}

	public class ExcelCellCollection
	{
		internal readonly Dictionary<Tuple<int, int>, object> values = new Dictionary<Tuple<int, int>, object>();

		public ExcelCell this[int row, int col]
		{
			get
			{
				object v;
				return new ExcelCell(values.TryGetValue(Tuple.Create(row, col), out v) ? v : null);
			}
		}
	}

	public class ExcelRowColumnCollection
	{
		public int Count { get; internal set; }
	}
}
