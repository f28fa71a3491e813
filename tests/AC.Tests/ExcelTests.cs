using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using EF;
using EI;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace AC.Tests
{
	// The spreadsheet jobs: ACEXCEL imports a bank statement sheet (.xls) into its grid and stores
	// it; ACAAR02 and ACAAR03 export their report to an .xls file. The files are real .xls
	// workbooks, made and read here with the same package the stand-ins use.
	public class ExcelTests
	{
		public ExcelTests()
		{
			Screen.NewDatabase("admin");
			MaintenanceTests.AddLedger("A1", "总公司");
		}

		// ---- ACEXCEL 银行对帐单导入 ----

		// The import template: row 0 captions, row 1 the grid's column names, rows 2 and 3 notes,
		// the statement lines from row 4; a second sheet before it.
		private static string StatementFile(string account = "6222001", double date = 20240105, int lines = 2)
		{
			string path = Path.Combine(Path.GetTempPath(), "ac-bank-" + Guid.NewGuid().ToString("N") + ".xls");
			HSSFWorkbook book = new HSSFWorkbook();
			book.CreateSheet("说明").CreateRow(0).CreateCell(0).SetCellValue("从第5行起填写对帐单");
			ISheet sheet = book.CreateSheet("bank");
			Fill(sheet, 0, "选择", "帐套中文名称", "银行帐号", "日期", "借方金额", "贷方金额", "摘要");
			Fill(sheet, 1, "check_option", "company_cname", "bank_account", "bank_date", "debit_amt", "credit_amt", "add_desc");
			Fill(sheet, 2, "", "说明行");
			Fill(sheet, 3, "", "说明行");
			for (int i = 0; i < lines; i++)
				Fill(sheet, 4 + i, null, "总公司", account, date, i == 1 ? 0.0 : 100.5, i == 1 ? 20.0 : 0.0, i == 0 ? "收货款" : i == 1 ? "付运费" : "第" + (i + 1) + "行");
			using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
				book.Write(file);
			return path;
		}

		private static void Fill(ISheet sheet, int row, params object[] values)
		{
			IRow r = sheet.CreateRow(row);
			for (int c = 0; c < values.Length; c++)
				if (values[c] is double) r.CreateCell(c).SetCellValue((double)values[c]);
				else if (values[c] != null) r.CreateCell(c).SetCellValue((string)values[c]);
		}

		// The user picks the file with 浏 览 and chooses the sheet.
		private static void ChooseFile(Screen s, string path, string sheetName)
		{
			Run(() => s.Handle("OpenFile_Click", s.Get<EFButton>("OpenFile")), path);
			ComboBox sheets = s.Get<ComboBox>("cboSheetnames");
			sheets.SelectedIndex = sheets.Items.IndexOf(sheetName);
		}

		[Fact]
		public void ChosenFileFillsPathAndSheetList()
		{
			string path = StatementFile();
			using (Screen s = new Screen("ACEXCEL"))
			{
				Run(() => s.Handle("OpenFile_Click", s.Get<EFButton>("OpenFile")), path);
				Assert.Equal(path, s.Get<EFLabelText>("efLT_EXCEL_FILE_PATH").EFEnterText);
				Assert.Equal(new[] { "说明", "bank" }, s.Get<ComboBox>("cboSheetnames").Items.Cast<string>());
			}
		}

		[Fact]
		public void F3LoadsTheChosenSheetFromRow4WithItsNamesAndCaptions()
		{
			string path = StatementFile();
			using (Screen s = new Screen("ACEXCEL"))
			{
				ChooseFile(s, path, "bank");
				s.Form.PressKey(3);
				EFGrid g = s.Grid;
				Assert.Equal(new[] { "check_option", "company_cname", "bank_account", "bank_date", "debit_amt", "credit_amt", "add_desc" }, Enumerable.Range(1, g.Cols.Count - 1).Select(c => g.Cols[c].Name));
				Assert.Equal("摘要", g[0, "add_desc"]);
				Assert.Equal(3, g.Rows.Count);
				Assert.Equal("6222001 ", g[1, "bank_account"]);
				Assert.Equal("20240105 ", g[1, "bank_date"]);
				Assert.Equal("100.5 ", g[1, "debit_amt"]);
				Assert.Equal("付运费 ", g[2, "add_desc"]);
			}
		}

		// F4 checks the statement (acaa31_check) and stores the rows through acaa31_ins; the bank
		// reconciliation query (acaa31_inq, as ACAAP24 asks for unreconciled lines as entered) then
		// finds them.
		[Fact]
		public void F4StoresTheLoadedStatementForTheReconciliationQuery()
		{
			using (Screen m11 = new Screen("ACAAM11"))
				SummaryBankAndTaxTablesTests.AddAccount(m11, "B01", "6222001");
			string path = StatementFile();
			using (Screen s = new Screen("ACEXCEL"))
			{
				// F2 resets the form first; the statement is still stored once.
				s.Form.PressKey(2);
				ChooseFile(s, path, "bank");
				s.Form.PressKey(3);
				List<string> boxes = Run(() => s.Form.PressKey(4));
				Assert.Equal(1, s.Grid.Rows.Count);
				Assert.Equal(new[] { "Excel文件导入数据库成功!" }, boxes);
				Assert.Equal("Excel文件导入数据库成功!", s.Msg);
			}
			EIInfo query = new EIInfo();
			query.SetColName(1, 1, "company_code");
			query.SetColName(1, 2, "bank_account_code");
			query.SetColName(1, 3, "account_perd");
			query.SetColName(1, 4, "flag");
			query.SetColName(1, 5, "check_mode");
			query.SetColName(1, 6, "currency_kind");
			query.SetColVal(1, 1, "company_code", "A1");
			query.SetColVal(1, 1, "bank_account_code", "B01");
			query.SetColVal(1, 1, "account_perd", "202401");
			query.SetColVal(1, 1, "flag", "W");
			query.SetColVal(1, 1, "check_mode", "0");
			query.SetColVal(1, 1, "currency_kind", "RMB");
			EIInfo found = EITuxedo.CallService("acaa31_inq", query);
			Assert.Equal(0, found.sys_info.flag);
			Assert.Equal(new[] { "收货款", "付运费" }, Enumerable.Range(1, found.blk_info[0].Row).Select(r => found.GetColVal(1, r, "add_desc").Trim()));
			Assert.Equal(100.5m, decimal.Parse(found.GetColVal(1, 1, "debit_amt")));
			Assert.Equal("20240105", found.GetColVal(1, 2, "bank_date").Trim());
		}

		// Loads the sheet with F3 and stores it with F4; the message of the import.
		private static string Import(string path)
		{
			using (Screen s = new Screen("ACEXCEL"))
			{
				ChooseFile(s, path, "bank");
				s.Form.PressKey(3);
				Run(() => s.Form.PressKey(4));
				return s.Msg;
			}
		}

		// The line numbers of a statement, as ACAAP21 lists it (acaa31_inq_1).
		private static IEnumerable<string> StatementNumbers(string account)
		{
			EIInfo found = VouchersTests.Call("acaa31_inq_1", "company_code", "A1", "bank_account_code", account, "account_perd", "202401");
			return Enumerable.Range(1, found.blk_info[0].Row).Select(r => found.GetColVal(1, r, "bank_check_seq_no").Trim());
		}

		// A second statement of an account and period goes on from its last line number; a sheet
		// longer than a batch (50 lines) is stored whole, and one of exactly 50 lines succeeds.
		[Fact]
		public void SecondStatementOfThePeriodAndSheetsOfManyBatchesAreStoredInFull()
		{
			using (Screen m11 = new Screen("ACAAM11"))
				foreach (string[] a in new[] { new[] { "B01", "6222001" }, new[] { "B02", "6222002" }, new[] { "B03", "6222003" } })
					SummaryBankAndTaxTablesTests.AddAccount(m11, a[0], a[1]);
			Assert.Equal("Excel文件导入数据库成功!", Import(StatementFile("6222001", 20240105, 3)));
			Assert.Equal("Excel文件导入数据库成功!", Import(StatementFile("6222001", 20240106, 2)));
			Assert.Equal(new[] { "1", "2", "3", "4", "5" }, StatementNumbers("B01"));
			Assert.Equal("Excel文件导入数据库成功!", Import(StatementFile("6222002", 20240105, 55)));
			Assert.Equal(55, StatementNumbers("B02").Distinct().Count());
			Assert.Equal("Excel文件导入数据库成功!", Import(StatementFile("6222003", 20240105, 50)));
			Assert.Equal(50, StatementNumbers("B03").Count());
		}

		// ---- ACAAR02 资产负债表 / ACAAR03 损益表: export ----

		// The reply F2 keeps is put in place with the amounts the export formats, with the report
		// bound as F2 leaves it (the services' figures are ReportServicesTests').
		private static void Reported(Screen s, object report, params string[][][] blocks)
		{
			EIInfo reply = new EIInfo();
			for (int b = 0; b < blocks.Length; b++)
			{
				if (b > 0) reply.AddNewBlock();
				string[] names = blocks[b][0];
				for (int c = 0; c < names.Length; c++)
					reply.SetColName(b + 1, c + 1, names[c]);
				for (int r = 1; r < blocks[b].Length; r++)
					for (int c = 0; c < names.Length; c++)
						reply.SetColVal(b + 1, r, names[c], blocks[b][r][c]);
			}
			s.Form.GetType().GetField("outBlock", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(s.Form, reply);
			s.Get<CrystalReportViewer>("crystalReportViewer1").ReportSource = report;
		}

		private static string[] Row(params string[] values) { return values; }

		// The sheet's cell texts by row (from 1), empty cells as "".
		internal static string[][] Cells(string path)
		{
			using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				ISheet sheet = new HSSFWorkbook(file).GetSheetAt(0);
				string[][] rows = new string[sheet.LastRowNum + 2][];
				for (int r = 0; r <= sheet.LastRowNum; r++)
				{
					IRow row = sheet.GetRow(r);
					rows[r + 1] = row == null ? new string[0] : Enumerable.Range(0, row.LastCellNum).Select(c => row.GetCell(c) == null ? "" : row.GetCell(c).StringCellValue).ToArray();
				}
				return rows;
			}
		}

		[Fact]
		public void Ar02F4ExportsTheBalanceSheetToAnXlsFile()
		{
			string path = Path.Combine(Path.GetTempPath(), "ac-ar02-" + Guid.NewGuid().ToString("N") + ".xls");
			using (Screen s = new Screen("ACAAR02"))
			{
				Reported(s, s.Get<object>("oCR"),
					new[] { Row("account_perd", "company_cname"), Row("2024年01月", "总公司") },
					new[] { Row("asset_item", "asset_line_no", "asset_begin_amt", "asset_end_amt", "liab_item", "liab_line_no", "liab_begin_amt", "liab_end_amt"),
						Row("货币资金", "1", "1000", "1234567.5", "短期借款", "51", "0", "200") });
				Run(() => s.Form.PressKey(4), path);
			}
			string[][] cells = Cells(path);
			Assert.Equal("资产负债表", cells[1][0]);
			Assert.Equal(new[] { "单位:总公司", "", "", "2024年01月", "", "", "金额: 元" }, cells[2]);
			Assert.Equal(new[] { "资产", "行次", "年初数", "期末数", "负债及所有者权益", "行次", "年初数", "期末数" }, cells[4]);
			Assert.Equal(new[] { "货币资金", "1", "1,000.00", "1,234,567.50", "短期借款", "51", "0.00", "200.00" }, cells[5]);
		}

		[Fact]
		public void Ar03F3ExportsTheIncomeStatementAndItsSupplementToAnXlsFile()
		{
			string path = Path.Combine(Path.GetTempPath(), "ac-ar03-" + Guid.NewGuid().ToString("N") + ".xls");
			using (Screen s = new Screen("ACAAR03"))
			{
				Reported(s, new ACAAR03(),
					new[] { Row("account_perd", "company_cname"), Row("2024年01月", "总公司") },
					new[] { Row("item_name", "line_no", "month_amt", "year_amt"), Row("主营业务收入", "1", "1000", "12000.5"), Row("主营业务成本", "4", "600", "7000") },
					new[] { Row("item_name", "month_amt", "year_amt"), Row("出售资产收益", "100", "200") });
				Run(() => s.Form.PressKey(3), path);
			}
			string[][] cells = Cells(path);
			Assert.Equal("损益表", cells[1][0]);
			Assert.Equal(new[] { "单位:总公司", "", "2024年01月", "金额: 元" }, cells[2]);
			Assert.Equal(new[] { "项目", "行次", "本月数", "本年累计数" }, cells[4]);
			Assert.Equal(new[] { "主营业务收入", "1", "1,000.00", "12,000.50" }, cells[5]);
			Assert.Equal(new[] { "主营业务成本", "4", "600.00", "7,000.00" }, cells[6]);
			Assert.Equal("补充资料:", cells[22][0]);
			Assert.Equal(new[] { "项目", "本月数", "本年累计数" }, cells[23]);
			Assert.Equal(new[] { "出售资产收益", "100.00", "200.00" }, cells[24]);
		}

		// Runs act, answering the modal windows it opens: a file dialog gets `file` typed into its
		// file name box and confirmed, a message box OK. Returns the message boxes' texts.
		internal static List<string> Run(Action act, string file = null)
		{
			List<string> boxes = new List<string>();
			HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !seen.Contains(x) && x.Modal);
				if (f == null) return;
				seen.Add(f);
				FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null)
				{
					boxes.Add((string)text.GetValue(f));
					f.DialogResult = DialogResult.OK;
					return;
				}
				All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
				All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			};
			timer.Start();
			try { act(); }
			finally { timer.Stop(); timer.Dispose(); }
			return boxes;
		}

		private static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in All(c)) yield return d;
			}
		}
	}
}
