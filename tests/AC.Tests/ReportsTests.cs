using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using EF;
using EI;
using Xunit;

namespace AC.Tests
{
	// The report screens: the print keys of the inquiry screens hand the rows of their query to a
	// report screen, whose viewer shows the report's data as one table per data table.
	public class ReportsTests
	{
		private static readonly string Perd = VouchersTests.Perd;
		private static readonly string Today = DateTime.Today.ToString("dd");

		public ReportsTests()
		{
			Screen.NewDatabase("admin");
			MaintenanceTests.AddLedger("A1", "总公司");
		}

		// Periods, voucher types, accounts and opening balances belong to their own screens (tested
		// there) and are stored the way those screens store them; three vouchers stored as ACAAP11
		// saves them (cash, and a customer with holder C01 and reference R1), dated today as ACAAP05 and
		// ACAAP31 list by default, are approved in ACAAP05 and posted in ACAAP31.
		private static void PostedData()
		{
			VouchersTests.OpenPeriod();
			foreach (string[] a in new[] { new[] { "1001", "现金", "", "" }, new[] { "1122", "应收帐款", "K", "R" }, new[] { "2001", "应付帐款", "", "" } })
				VouchersTests.Call("acaam03_ins", "company_code", "A1", "account_title_code", a[0], "account_title_cname", a[1], "id_code_type", a[2], "ref_code_type", a[3],
					"title_balance_flag", "1", "start_use_flag", "Y", "voucher_or_not_flag", "Y", "currency_kind", "11", "create_by", "admin");
			InquiriesTests.Opening("1001", "", "1000");
			InquiriesTests.Opening("1122", "C01", "500");
			VouchersTests.Call("acaam29_ins", "company_code", "A1", "account_perd", Perd, "account_title_code", "1122", "account_title_cname", "应收帐款", "id_code", "C01",
				"id_desc", "客户甲", "ref_code", "R1", "ref_desc", "合同一", "start_balance", "500");
			InquiriesTests.Voucher(Today, "1122", "1", "200", "C01", "R1", "2001", "2", "200", "", "");
			InquiriesTests.Voucher(Today, "1001", "1", "100.5", "", "", "2001", "2", "100.5", "", "");
			InquiriesTests.Voucher(Today, "2001", "1", "20", "", "", "1001", "2", "20", "", "");
			ClosingTests.ApproveAll();
			Assert.Equal("记帐完成，本次记帐3张凭证！", ClosingTests.PostAll(3));
		}

		// ACAAI01 F4 prints the journal its F2 shows in the local layout (ACAAR06_B) or, with 外币格式,
		// the foreign one (ACAAR06).
		[Theory]
		[InlineData(false, typeof(ACAAR06_B))]
		[InlineData(true, typeof(ACAAR06))]
		public void Ai01PrintShowsItsLinesInAcaar06(bool foreign, Type layout)
		{
			PostedData();
			using (Screen ai01 = new Screen("ACAAI01"))
			{
				ai01.Get<EFCheckBox>("efFOREIGN_FLAG").Checked = foreign;
				ai01.Get<Control>("efACCOUNT_CODE_Q").Text = "1001";
				ai01.Form.PressKey(2);
				Assert.Equal("共查询到2条明细记录！", ai01.Msg);
				ai01.Form.PressKey(4);
			}
			Form r06 = Opened<FormACAAR06>();
			Assert.IsType(layout, Viewer(r06).ReportSource);
			DataGridView lines = Table(r06, "multi_record");
			Assert.Contains("balance_foreign", Columns(lines));
			Assert.Equal(new[] { "期初余额", "摘要1", "摘要2" }, Column(lines, "add_desc"));
			Assert.Equal(new[] { "10000002", "10000003" }, Column(lines, "voucher_no").Skip(1));
			Assert.Equal(new[] { Perd.Substring(0, 4), Perd.Substring(0, 4) }, Column(lines, "year").Skip(1));
			Assert.Equal(new[] { "100.5", "0" }, Column(lines, "debit_amt").Skip(1));
			Assert.Equal(new[] { "1000", "1100.5", "1080.5" }, Column(lines, "balance"));
			Assert.Equal(new[] { "admin" }, Column(Table(r06, "single_record"), "user_name"));
			r06.Close();
		}

		// ACAAI04 F6 prints the account balances its F2 shows in ACAAR27 (header TACAA05, rows TACAAM2).
		[Fact]
		public void Ai04PrintShowsItsBalancesInAcaar27()
		{
			PostedData();
			using (Screen ai04 = new Screen("ACAAI04"))
			{
				ai04.Form.PressKey(2);
				Assert.Equal("共查询到3条记录！", ai04.Msg);
				((FormACAAI04)ai04.Form).efGrid1.Row = 1;
				ai04.Form.PressKey(6);
			}
			Form r27 = Opened<FormACAAR27>();
			Assert.IsType<APRP27>(Viewer(r27).ReportSource);
			Assert.Equal(new[] { "A1" }, Column(Table(r27, "TACAA05"), "company_code"));
			DataGridView rows = Table(r27, "TACAAM2");
			Assert.Equal(new[] { "1001", "1122", "2001" }, Column(rows, "account_title_code"));
			Assert.Equal(new[] { "1000", "500", "0" }, Column(rows, "start_balance"));
			Assert.Equal(new[] { "1080.5", "700", "280.5" }, Column(rows, "end_balance"));
			r27.Close();
		}

		// The print key (F4) of ACAAI05, 06, 09 and 10 opens ACAARR with the caller's number (and
		// foreign-currency flag), which shows the rows of the caller's F2 as that screen's report.
		[Theory]
		[InlineData("ACAAI05", "voucher_no", "10000001", "ACAAI05_N", "efTB_ACCOUNT_TITLE_CODE", "1122", "efTextBox2", "C01")]
		[InlineData("ACAAI06", "voucher_no", "10000001", "ACAAI06_Y", "efTB_ACCOUNT_TITLE_CODE", "1122", "efTextBox4", "R", "efTextBox2", "R1")]
		[InlineData("ACAAI09", "id_code", "C01", "ACAAI09", "efTB_ACCOUNT_TITLE_CODE", "1122")]
		[InlineData("ACAAI10", "ref_code", "R1", "ACAAI10")]
		public void PrintKeyShowsTheCallersRowsInAcaarr(string caller, string column, string value, string report, params string[] fields)
		{
			PostedData();
			string[] shown;
			using (Screen s = new Screen(caller))
			{
				for (int i = 0; i < fields.Length; i += 2)
					s.Get<Control>(fields[i]).Text = fields[i + 1];
				s.Form.PressKey(2);
				shown = Enumerable.Range(1, s.Grid.Rows.Count - 1).Select(r => Convert.ToString(s.Grid[r, column])).ToArray();
				Assert.Contains(value, shown);
				s.Form.PressKey(4);
			}
			Form rr = Opened<FormACAARR>();
			ReportDocument rpt = (ReportDocument)Viewer(rr).ReportSource;
			Assert.EndsWith(report + ".rpt", rpt.FileName);
			Assert.Equal(new[] { "A1" }, Column(Table(rr, "single_record"), "company_code"));
			Assert.Equal(shown.Select(v => v.Trim()), Column(Table(rr, "multi_record"), column).Select(v => v.Trim()));
			rr.Close();
		}

		// The 借贷两栏式 box of ACAAI04 and ACAAI09 opens the two-column view (ACAAI04B, ACAAI09B) of the
		// caller's query in the chosen view: 金额 the amounts, 数量 the quantities, 金额数量 both.
		[Theory]
		[InlineData("ACAAI04", 0, "acaai04_inq_t")]
		[InlineData("ACAAI04", 1, "acaai04_inq_t")]
		[InlineData("ACAAI09", 2, "acaai09_inq")]
		[InlineData("ACAAI09", 1, "acaai09_inq")]
		public void TwoColumnBoxShowsTheChosenView(string caller, int view, string service)
		{
			Form b;
			using (Screen s = new Screen(caller))
			{
				s.Get<EFComboBox>("efCB_VIEW_FLAG").SelectedIndex = view;
				s.Get<EFCheckBox>("efCheckBox1").Checked = true;
				b = Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "Form" + caller + "B");
			}
			EFGrid g = (EFGrid)b.GetType().GetField("efGrid1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(b);
			Assert.Equal(view != 1, g.Cols["start_debit"].Visible);
			Assert.Equal(view != 1, g.Cols["end_credit"].Visible);
			Assert.Equal(view != 0, g.Cols["debit_qty"].Visible);
			Assert.Equal(view != 0, g.Cols["end_qty"].Visible);
			// The rows come from the caller's own service (service), none on an empty database.
			Assert.Equal("共查询到0条记录！", (string)typeof(EFForm).GetProperty("EFMsgInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(b));
			b.Close();
		}

		// The newest open form of that type (the one the print key opened).
		internal static T Opened<T>() where T : Form
		{
			T form = Application.OpenForms.OfType<T>().LastOrDefault();
			Assert.NotNull(form);
			return form;
		}

		internal static CrystalDecisions.Windows.Forms.CrystalReportViewer Viewer(Form form)
		{
			return (CrystalDecisions.Windows.Forms.CrystalReportViewer)form.GetType().GetField("crystalReportViewer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		// The table the viewer shows for that data table.
		internal static DataGridView Table(Form form, string name)
		{
			DataGridView grid = Viewer(form).Controls.OfType<DataGridView>().FirstOrDefault(g => g.Name == name);
			Assert.NotNull(grid);
			return grid;
		}

		internal static string[] Columns(DataGridView grid)
		{
			return grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
		}

		internal static string[] Column(DataGridView grid, string name)
		{
			return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToArray();
		}
	}
}
