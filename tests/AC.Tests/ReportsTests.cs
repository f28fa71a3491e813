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
	// The report screens: the print keys of the inquiry screens hand their rows to a report screen,
	// whose viewer shows the report's data as one table per data table. The inquiry services are
	// not in the server replacement yet, so the caller's grid is filled as its query fills it.
	public class ReportsTests
	{
		public ReportsTests()
		{
			Screen.NewDatabase("admin");
			using (Screen s = new Screen("ACAAM01"))
				s.AddRow(3, (g, r) => { g[r, "company_code"] = "A1"; g[r, "company_cname"] = "总公司"; });
		}

		// ACAAI01 F4 prints the ledger lines in the local layout (ACAAR06_B) or, with 外币格式, the
		// foreign one (ACAAR06).
		[Theory]
		[InlineData(false, typeof(ACAAR06_B))]
		[InlineData(true, typeof(ACAAR06))]
		public void Ai01PrintShowsItsLinesInAcaar06(bool foreign, Type layout)
		{
			using (Screen ai01 = new Screen("ACAAI01"))
			{
				ai01.Get<EFCheckBox>("efFOREIGN_FLAG").Checked = foreign;
				EFGrid g = ai01.Grid;
				g.EFUserRows = 2;
				g[1, "account_perd"] = "202401"; g[1, "voucher_date"] = "20240105"; g[1, "voucher_no"] = "0001"; g[1, "add_desc"] = "收货款"; g[1, "debit_amt"] = "100.5";
				g[2, "account_perd"] = "202401"; g[2, "voucher_date"] = "20240120"; g[2, "voucher_no"] = "0002"; g[2, "add_desc"] = "付运费"; g[2, "credit_amt"] = "20";
				ai01.Form.PressKey(4);
			}
			Form r06 = Opened<FormACAAR06>();
			Assert.IsType(layout, Viewer(r06).ReportSource);
			DataGridView lines = Table(r06, "multi_record");
			Assert.Contains("balance_foreign", Columns(lines));
			Assert.Equal(new[] { "0001", "0002" }, Column(lines, "voucher_no"));
			Assert.Equal(new[] { "2024", "2024" }, Column(lines, "year"));
			Assert.Equal(new[] { "收货款", "付运费" }, Column(lines, "add_desc"));
			Assert.Equal(new[] { "100.5", "0" }, Column(lines, "debit_amt"));
			Assert.Equal(new[] { "admin" }, Column(Table(r06, "single_record"), "user_name"));
			r06.Close();
		}

		// ACAAI04 F6 prints the account balances in ACAAR27 (header TACAA05, rows TACAAM2).
		[Fact]
		public void Ai04PrintShowsItsBalancesInAcaar27()
		{
			using (Screen ai04 = new Screen("ACAAI04"))
			{
				EFGrid g = ((FormACAAI04)ai04.Form).efGrid1;
				g.EFUserRows = 1;
				g[1, "account_title_code"] = "1001"; g[1, "account_title_cname"] = "现金"; g[1, "start_balance"] = "500"; g[1, "end_balance"] = "450";
				g.Row = 1;
				ai04.Form.PressKey(6);
			}
			Form r27 = Opened<FormACAAR27>();
			Assert.IsType<APRP27>(Viewer(r27).ReportSource);
			Assert.Equal(new[] { "A1" }, Column(Table(r27, "TACAA05"), "company_code"));
			DataGridView rows = Table(r27, "TACAAM2");
			Assert.Equal(new[] { "1001" }, Column(rows, "account_title_code"));
			Assert.Equal(new[] { "450" }, Column(rows, "end_balance"));
			r27.Close();
		}

		// The print key (F4) of ACAAI05, 06, 09 and 10 opens ACAARR with the caller's number (and
		// foreign-currency flag), which shows the caller's rows as that screen's report.
		[Theory]
		[InlineData("ACAAI05", "voucher_no", "ACAAI05_N")]
		[InlineData("ACAAI06", "voucher_no", "ACAAI06_Y")]
		[InlineData("ACAAI09", "account_title_code", "ACAAI09")]
		[InlineData("ACAAI10", "account_title_code", "ACAAI10")]
		public void PrintKeyShowsTheCallersRowsInAcaarr(string caller, string column, string report)
		{
			using (Screen s = new Screen(caller))
			{
				EFGrid g = s.Grid;
				g.EFUserRows = 2;
				g[1, column] = "K1"; g[2, column] = "K2";
				s.Form.PressKey(4);
			}
			Form rr = Opened<FormACAARR>();
			ReportDocument rpt = (ReportDocument)Viewer(rr).ReportSource;
			Assert.EndsWith(report + ".rpt", rpt.FileName);
			Assert.Equal(new[] { "A1" }, Column(Table(rr, "single_record"), "company_code"));
			Assert.Equal(new[] { "K1", "K2" }, Column(Table(rr, "multi_record"), column));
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
