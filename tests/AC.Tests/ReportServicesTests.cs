using System;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using EF;
using EI;
using Xunit;

namespace AC.Tests
{
	// The report screens opened from the start (ACAAR01, ACAAR02, ACAAR03, ACAAR04, ACAAR10) and
	// ACAARP25 opened with its caller's values, on vouchers entered in ACAAP11, approved in ACAAP05
	// and posted in ACAAP31 in the current month: each F2 (Load for ACAARP25) shows the figures the
	// posted data give; ACAAR02's F3 (ACAARR) and F4 (export) work on that reply.
	public class ReportServicesTests
	{
		private static readonly string Perd = VouchersTests.Perd;

		public ReportServicesTests()
		{
			Screen.NewDatabase("admin");
			MaintenanceTests.AddLedger("A1", "总公司");
			// Periods, voucher types, accounts and opening balances belong to their own screens
			// (tested there); they are stored here the way those screens store them.
			VouchersTests.OpenPeriod();
			foreach (string[] a in new[] { new[] { "1001", "现金" }, new[] { "1002", "银行存款" }, new[] { "2001", "应付帐款" }, new[] { "4103", "本年利润" }, new[] { "6001", "主营业务收入" },
				new[] { "6602", "管理费用" } })
				VouchersTests.Call("acaam03_ins", "company_code", "A1", "account_title_code", a[0], "account_title_cname", a[1], "title_balance_flag", "1",
					"start_use_flag", "Y", "voucher_or_not_flag", "Y", "currency_kind", "11", "create_by", "admin");
			Opening("1001", "", "1000");
			Opening("2001", "", "-1000");
		}

		private static void Opening(string account, string id, string start)
		{
			VouchersTests.Call("acaam28_ins", "company_code", "A1", "account_perd", Perd, "account_title_code", account, "account_title_cname", " ", "id_code", id,
				"id_desc", id == "" ? "" : "户" + id, "start_balance", start);
		}

		// A sale of 500 in cash and 120 of expenses paid in cash, entered, approved and posted.
		private static void PostSaleAndExpense()
		{
			using (Screen p = new Screen("ACAAP11"))
			{
				Assert.StartsWith("新增凭证成功！", VouchersTests.AddVoucher(p, "1001", "借", "500", "6001", "贷", "500"));
				Assert.StartsWith("新增凭证成功！", VouchersTests.AddVoucher(p, "6602", "借", "120", "1001", "贷", "120"));
			}
			ClosingTests.ApproveAll();
			Assert.Equal("记帐完成，本次记帐2张凭证！", ClosingTests.PostAll(3));
		}

		private static DataGridView Table(Form f, string name) { return ReportsTests.Table(f, name); }
		private static string[] Column(DataGridView g, string name) { return ReportsTests.Column(g, name); }

		// The row of a viewer table whose column `key` holds `value`, as column -> text.
		private static string Cell(DataGridView g, string key, string value, string column)
		{
			DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells[key].Value) == value);
			Assert.NotNull(row);
			return Convert.ToString(row.Cells[column].Value);
		}

		[Fact]
		public void Acaar01PrintsTheLinesOfTheVouchersInTheRange()
		{
			PostSaleAndExpense();
			using (Screen s = new Screen("ACAAR01"))
			{
				s.Get<Control>("efTextBox4").Text = Perd;
				s.Form.PressKey(2);
				Assert.Equal("报表查询成功!", s.Msg);
				DataGridView lines = Table(s.Form, "multi_record");
				Assert.Equal(new[] { "10000001", "10000001", "10000002", "10000002" }, Column(lines, "voucher_no"));
				Assert.Equal(new[] { "现金", "主营业务收入", "管理费用", "现金" }, Column(lines, "account_title_cname"));
				Assert.Equal(new[] { "500", "0", "120", "0" }, Column(lines, "debit_amt"));
				Assert.Equal(new[] { "总公司" }, Column(Table(s.Form, "single_record"), "company_cname"));

				s.Get<Control>("efTextBox1").Text = "10000002";
				s.Form.PressKey(2);
				Assert.Equal(new[] { "10000002", "10000002" }, Column(Table(s.Form, "multi_record"), "voucher_no"));

				s.Get<Control>("efTextBox1").Text = "10000009";
				s.Form.PressKey(2);
				Assert.Equal("查询失败！没有查询到凭证！", s.Msg);
			}
		}

		// The balance sheet's cash line and totals are ACAAI04's balances of the year.
		[Fact]
		public void Acaar02ShowsTheBalanceSheetWhoseTotalsAgreeWithAcaai04()
		{
			PostSaleAndExpense();
			string cashStart, cashEnd;
			using (Screen ai04 = new Screen("ACAAI04"))
			{
				EFGrid g = ((FormACAAI04)ai04.Form).efGrid1;
				ai04.Form.PressKey(2);
				Assert.Equal("1001", g[1, "account_title_code"]);
				cashStart = Convert.ToString(g[1, "start_balance"]);
				cashEnd = Convert.ToString(g[1, "end_balance"]);
			}
			Assert.Equal("1380", cashEnd);
			using (Screen s = new Screen("ACAAR02"))
			{
				s.Get<Control>("efTextBox2").Text = Perd;
				s.Form.PressKey(2);
				Assert.Equal("报表查询成功!", s.Msg);
				Assert.Equal(new[] { Perd.Substring(0, 4) + "年" + Perd.Substring(4) + "月" }, Column(Table(s.Form, "single_record"), "account_perd"));
				DataGridView bs = Table(s.Form, "multi_record");
				Assert.Equal(cashStart, Cell(bs, "asset_item", "现金", "asset_begin_amt"));
				Assert.Equal(cashEnd, Cell(bs, "asset_item", "现金", "asset_end_amt"));
				Assert.Equal("1000", Cell(bs, "liab_item", "应付帐款", "liab_end_amt"));
				Assert.Equal("380", Cell(bs, "liab_item", "未结转损益", "liab_end_amt"));
				Assert.Equal(cashEnd, Cell(bs, "asset_item", "资产总计", "asset_end_amt"));
				Assert.Equal(cashEnd, Cell(bs, "liab_item", "负债及所有者权益总计", "liab_end_amt"));
				Assert.Equal(cashStart, Cell(bs, "liab_item", "负债及所有者权益总计", "liab_begin_amt"));

				// F3 hands the same reply to ACAARR; F4 exports it, the side with fewer lines padded.
				s.Form.PressKey(3);
				Form rr = ReportsTests.Opened<FormACAARR>();
				Assert.Equal(Column(bs, "liab_item"), Column(Table(rr, "multi_record"), "liab_item"));
				rr.Close();
				string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ac-ar02-" + Guid.NewGuid().ToString("N") + ".xls");
				ExcelTests.Run(() => s.Form.PressKey(4), path);
				string[][] cells = ExcelTests.Cells(path);
				Assert.Equal(new[] { "现金", "1", "1,000.00", "1,380.00", "应付帐款", "3", "1,000.00", "1,000.00" }, cells[5]);
				Assert.Equal(new[] { "", "", "0.00", "0.00", "未结转损益", "4", "0.00", "380.00" }, cells[6].Select(c => c.Trim()));
				Assert.Equal(new[] { "资产总计", "2", "1,000.00", "1,380.00", "负债及所有者权益总计", "5", "1,000.00", "1,380.00" }, cells[7]);
			}
		}

		[Fact]
		public void Acaar03ShowsTheMonthsAndTheYearsProfit()
		{
			PostSaleAndExpense();
			using (Screen s = new Screen("ACAAR03"))
			{
				s.Get<Control>("efTextBox2").Text = Perd;
				s.Form.PressKey(2);
				Assert.Equal("报表查询成功!", s.Msg);
				DataGridView pl = Table(s.Form, "multi_record_1");
				Assert.Equal(new[] { "主营业务收入", "营业收入合计", "管理费用", "成本费用合计", "利润总额" }, Column(pl, "item_name"));
				Assert.Equal(new[] { "500", "500", "120", "120", "380" }, Column(pl, "month_amt"));
				Assert.Equal(new[] { "500", "500", "120", "120", "380" }, Column(pl, "year_amt"));
				Assert.Equal(new[] { "0", "380" }, Column(Table(s.Form, "multi_record_2"), "month_amt"));
			}
		}

		// The profit carry-forward (ACAAP42, by the rules of ACAAM22) moves the profit to 本年利润: the
		// income statement still shows the month's movements and names the carried profit in its
		// supplement; the balance sheet shows it under 本年利润.
		[Fact]
		public void AfterTheProfitCarryForwardTheIncomeStatementStillShowsTheMonthAndTheSheetShowsItUnder4103()
		{
			PostSaleAndExpense();
			VouchersTests.Call("acaam7_ins", "check_option", "True", "company_code", "A1", "account_year", Perd.Substring(0, 4), "account_title_code_1", "6001",
				"account_title_code_d", "6001", "account_title_code_c", "4103");
			VouchersTests.Call("acaam7_ins", "check_option", "True", "company_code", "A1", "account_year", Perd.Substring(0, 4), "account_title_code_1", "6602",
				"account_title_code_d", "4103", "account_title_code_c", "6602");
			using (Screen s = new Screen("ACAAP42"))
			{
				s.Get<Control>("efACCOUNT_PERD_Q").Text = Perd;
				s.Form.PressKey(4);
				Assert.StartsWith("结转成功！", s.Msg);
			}
			// ACAAP05 lists every voucher of the period: the entered one is ticked and approved.
			using (Screen s = new Screen("ACAAP05"))
			{
				s.Form.PressKey(2);
				s.Form.PressKey(3);
				for (int r = 1; r < s.Grid.Rows.Count; r++) s.Grid[r, "check_option"] = Convert.ToString(s.Grid[r, "vchr_status"]) == "10";
				s.Form.Confirm();
			}
			Assert.Equal("记帐完成，本次记帐1张凭证！", ClosingTests.PostAll(3));
			using (Screen s = new Screen("ACAAR03"))
			{
				s.Get<Control>("efTextBox2").Text = Perd;
				s.Form.PressKey(2);
				Assert.Equal(new[] { "500", "500", "120", "120", "380" }, Column(Table(s.Form, "multi_record_1"), "month_amt"));
				DataGridView supplement = Table(s.Form, "multi_record_2");
				Assert.Equal(new[] { "已结转本年利润", "未结转利润" }, Column(supplement, "item_name"));
				Assert.Equal(new[] { "380", "0" }, Column(supplement, "month_amt"));
			}
			using (Screen s = new Screen("ACAAR02"))
			{
				s.Get<Control>("efTextBox2").Text = Perd;
				s.Form.PressKey(2);
				DataGridView bs = Table(s.Form, "multi_record");
				Assert.Equal("380", Cell(bs, "liab_item", "本年利润", "liab_end_amt"));
				Assert.Equal("0", Cell(bs, "liab_item", "未结转损益", "liab_end_amt"));
				Assert.Equal("1380", Cell(bs, "liab_item", "负债及所有者权益总计", "liab_end_amt"));
			}
		}

		// 合并报表 adds up the ledgers the user may work in.
		[Fact]
		public void TheConsolidatedBalanceSheetAddsUpTheUsersLedgers()
		{
			PostSaleAndExpense();
			using (Screen s = new Screen("ACAAM01"))
				s.AddRow(3, (g, r) => { g[r, "company_code"] = "A2"; g[r, "company_cname"] = "分公司"; });
			foreach (string[] a in new[] { new[] { "1001", "现金" }, new[] { "2001", "应付帐款" } })
				VouchersTests.Call("acaam03_ins", "company_code", "A2", "account_title_code", a[0], "account_title_cname", a[1], "title_balance_flag", "1",
					"start_use_flag", "Y", "voucher_or_not_flag", "Y", "currency_kind", "11", "create_by", "admin");
			foreach (string[] o in new[] { new[] { "1001", "300" }, new[] { "2001", "-300" } })
				VouchersTests.Call("acaam28_ins", "company_code", "A2", "account_perd", Perd, "account_title_code", o[0], "account_title_cname", " ", "id_code", "",
					"id_desc", "", "start_balance", o[1]);
			using (Screen s = new Screen("ACAAR02"))
			{
				s.Get<Control>("efTextBox2").Text = Perd;
				s.Get<CheckBox>("efCheckBox1").Checked = true;
				s.Form.PressKey(2);
				DataGridView bs = Table(s.Form, "multi_record");
				Assert.Equal("1680", Cell(bs, "asset_item", "现金", "asset_end_amt"));
				Assert.Equal("1300", Cell(bs, "liab_item", "应付帐款", "liab_end_amt"));
				Assert.Equal("1680", Cell(bs, "liab_item", "负债及所有者权益总计", "liab_end_amt"));
				s.Get<CheckBox>("efCheckBox1").Checked = false;
				s.Form.PressKey(2);
				Assert.Equal("1380", Cell(Table(s.Form, "multi_record"), "asset_item", "资产总计", "asset_end_amt"));
			}
		}

		// A ledger the server does not know still gets every block ACAAR02 and ACAAR03 write, so the
		// screens bind an empty report instead of failing.
		[Theory]
		[InlineData("ACAAR02", "multi_record")]
		[InlineData("ACAAR03", "multi_record_2")]
		public void AnUnknownLedgerGivesAnEmptyReport(string form, string table)
		{
			using (Screen s = new Screen(form))
			{
				s.Get<ComboBox>("efComboBox1").DropDownStyle = ComboBoxStyle.DropDown;
				s.Get<Control>("efComboBox1").Text = "Z9";
				s.Get<Control>("efTextBox2").Text = Perd;
				s.Form.PressKey(2);
				Assert.Equal("报表查询成功!", s.Msg);
				Assert.Equal(0, Table(s.Form, table).Rows.Count);
			}
		}

		[Fact]
		public void Acaar04ShowsThePeriodsAccountBalances()
		{
			PostSaleAndExpense();
			using (Screen s = new Screen("ACAAR04"))
			{
				s.Get<Control>("efTextBox2").Text = Perd.Substring(0, 4) + "ab";
				s.Form.PressKey(2);
				Assert.Equal("会计期格式错误!", s.Msg);
				s.Get<Control>("efTextBox2").Text = Perd;
				s.Form.PressKey(2);
				Assert.Equal("报表查询成功!", s.Msg);
				DataGridView rows = Table(s.Form, "multi_record");
				Assert.Equal(new[] { "1001", "2001", "6001", "6602" }, Column(rows, "account_title_code"));
				Assert.Equal("500", Cell(rows, "account_title_code", "1001", "debit_amt"));
				Assert.Equal("1380", Cell(rows, "account_title_code", "1001", "end_balance"));
			}
		}

		// The tax rates of the ledger (ACAAM12) applied to the period's revenue.
		[Fact]
		public void Acaar10ShowsTheTaxOnThePeriodsRevenue()
		{
			PostSaleAndExpense();
			VouchersTests.Call("acaamh_ins", "check_option", "True", "company_code", "A1", "tax_rate_code", "01", "tax_rate_desc", "增值税", "tax_rate", "0.17");
			using (Screen s = new Screen("ACAAR10"))
			{
				s.Get<Control>("efTextBox2").Text = Perd;
				s.Form.PressKey(2);
				Assert.Equal("报表查询成功!", s.Msg);
				DataGridView rows = Table(s.Form, "single_record");
				Assert.Equal(new[] { "计税收入", "增值税(0.17)", "应纳税额合计" }, Column(rows, "item_name"));
				Assert.Equal(new[] { "500", "85", "85" }, Column(rows, "month_amt"));
			}
		}

		// ACAARP25 as a caller opens it: bank account, ledger, currency, period, bank, number,
		// currency name, ledger name. The bank's balance comes from ACAAP22, the book's from the
		// bank-deposit balance of holder = the bank account number.
		[Fact]
		public void Acaarp25ShowsTheBankAndTheBookBalanceOfTheBankAccount()
		{
			VouchersTests.Call("acaamg_ins", "check_option", "True", "company_code", "A1", "bank_account_code", "B01", "bank_account", "6222001", "bank_name", "工行",
				"currency_kind", "11");
			VouchersTests.Call("acaa33_ins", "check_option", "True", "company_code", "A1", "bank_account_code", "B01", "check_account_perd", Perd, "bank_account", "6222001",
				"start_balance", "2000", "end_balance", "2100");
			Opening("1002", "6222001", "2000");
			using (Screen s = new Screen("ACAARP25", "B01", "A1", "11", Perd, "工行", "6222001", "人民币", "总公司"))
			{
				Assert.Equal("打印报表！", s.Msg);
				DataGridView rows = Table(s.Form, "TACAA34");
				Assert.Equal(new[] { "银行对帐单余额", "企业银行存款日记帐余额", "差额" }, Column(rows, "item_desc"));
				Assert.Equal(new[] { "2100", "2000", "100" }, Column(rows, "amt"));
				Assert.Equal(new[] { "工行" }, Column(Table(s.Form, "TACAAMG"), "bank_name"));
			}
		}
	}
}
