// Stand-in for MM.ExcelReader, the Excel reader of the MM subsystem's library (FormACEXCEL lists a
// file's sheets with it). It reads the file with NPOI instead of a database driver; Headers,
// MixedData, KeepConnectionOpen and SheetName are kept as set.
using System;
using System.IO;
using NPOI.SS.UserModel;

namespace MM
{
	public class ExcelReader : IDisposable
	{
		public string ExcelFilename { get; set; }
		public bool Headers { get; set; }
		public bool MixedData { get; set; }
		public bool KeepConnectionOpen { get; set; }
		public string SheetName { get; set; }

		// The names of the file's sheets, in order.
		public string[] GetExcelSheetNames()
		{
			using (FileStream file = new FileStream(ExcelFilename, FileMode.Open, FileAccess.Read))
			using (IWorkbook book = WorkbookFactory.Create(file))
			{
				string[] names = new string[book.NumberOfSheets];
				for (int i = 0; i < names.Length; i++) names[i] = book.GetSheetName(i);
				return names;
			}
		}

		public void Dispose()
		{
		}
	}
}
