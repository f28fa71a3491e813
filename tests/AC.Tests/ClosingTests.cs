/*
 * Tests of the ledger's month-end screens that drive each form through Screen by setting fields,
 * pressing function keys and confirming. Results are read back from ACAAM18 balances or from
 * direct service calls. Each test starts from the constructor's state: a new database signed in as
 * admin, ledger A1, an open current period and eight accounts. The helpers share the period
 * strings Perd and Next. A voucher must pass ApproveAll before PostAll(3) will post it, because
 * ACAAP31 refuses any voucher not in approved state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EF;
using EI;
using Xunit;

namespace AC.Tests
{
	// Posting and its reversal (ACAAP31) with the balances ACAAM18 shows, closing (ACAAP32) and
	// reopening (ACAAP14) a period, the carry-forwards (ACAAP33, ACAAP41, ACAAP42, ACAAP61) with their
	// resets, and typed bank lines turned into a voucher (ACAAP15), each through the form's own
	// handlers and the server replacement. Everything happens in the current month.
	public class ClosingTests
	{
		/// <summary>
		/// The current month as yyyyMM: four-digit year then two-digit month, so the sixth month
		/// gives a string ending in 06.
		/// </summary>
		private static readonly string Perd = DateTime.Today.ToString("yyyyMM");
		/// <summary>
		/// AddMonths(1) rolls the year over, so a twelfth month gives next year's 01. This is the
		/// period ACAAP32 opens after closing Perd.
		/// </summary>
		private static readonly string Next = DateTime.Today.AddMonths(1).ToString("yyyyMM");

		/// <summary>
		/// xUnit builds a new instance for every test, so this setup runs before each one and no
		/// test sees another's rows.
		/// </summary>
		public ClosingTests()
		{
			Screen.NewDatabase("admin");
			MaintenanceTests.AddLedger("A1", "总公司");
			// Periods, voucher types, accounts and mappings belong to their own screens (tested there);
			// they are stored here the way those screens store them.
			VouchersTests.OpenPeriod();
			// Each pair is a code and a name. All are stored with balance flag 1, in use, open to
			// vouchers and currency kind 11. Only 1002, added by the exchange test, uses kind 12.
			foreach (string[] a in new[] { new[] { "1001", "现金" }, new[] { "2001", "应付帐款" }, new[] { "4103", "本年利润" }, new[] { "5001", "生产成本" },
				new[] { "5101", "制造费用" }, new[] { "6001", "主营业务收入" }, new[] { "6602", "管理费用" }, new[] { "6603", "财务费用" } })
				Call("acaam03_ins", "company_code", "A1", "account_title_code", a[0], "account_title_cname", a[1], "title_balance_flag", "1", "start_use_flag", "Y",
					"voucher_or_not_flag", "Y", "currency_kind", "11", "create_by", "admin");
		}

		/// <summary>
		/// Same service path as VouchersTests; callers read the reply through blk_info and
		/// GetColVal.
		/// </summary>
		private static EIInfo Call(string service, params string[] nameValues) { return VouchersTests.Call(service, nameValues); }

		// The ledger parameters (tacaa96) have no maintenance screen: a test stores them by a direct
		// INSERT in the test database.
		private static void Parameter(string code, string value)
		{
			// The SQLite connection type is created by name through reflection and opened on the
			// same file the server replacement uses.
			using (IDbConnection db = (IDbConnection)Activator.CreateInstance(System.Type.GetType("Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite"),
				"Data Source=" + Server.Services.DatabaseFile + ";Version=3"))
			{
				db.Open();
				IDbCommand cmd = db.CreateCommand();
				// The ledger is always A1 and the name is fixed. Only the code and value vary,
				// such as ACAAP33 with 6603.
				cmd.CommandText = "insert into tacaa96 (company_code, data_code, data_cname, data_value) values ('A1', '" + code + "', '科目', '" + value + "')";
				// Fails the test unless exactly one row went in.
				Assert.Equal(1, cmd.ExecuteNonQuery());
			}
		}

		// A balance row of the period as ACAAM18 stores it.
		private static void Balance(string account, string debit, string credit, string endForeign = "0")
		{
			// The end balance is debit minus credit: ("6001", "0", "500") stores -500 and ("6602",
			// "300", "0") stores 300.
			decimal end = decimal.Parse(debit) - decimal.Parse(credit);
			// The row is ticked through check_option and stored under a single-space id_code for
			// the period Perd.
			Call("acaam18_ins", "check_option", "True", "company_code", "A1", "account_perd", Perd, "account_title_code", account, "id_code", " ",
				"debit_amt", debit, "credit_amt", credit, "end_balance", end.ToString(), "end_balance_foreign", endForeign);
		}

		private static string Text(Screen s, string field) { return s.Get<Control>(field).Text; }
		private static void Type(Screen s, string field, string text) { s.Get<Control>(field).Text = text; }

		// Approves every entered voucher through ACAAP05.
		internal static void ApproveAll()
		{
			using (Screen s = new Screen("ACAAP05"))
			{
				// Lists with F2, then F3, ticks each listed row and confirms. Rows start at 1
				// because row 0 is the header.
				s.Form.PressKey(2);
				s.Form.PressKey(3);
				for (int r = 1; r < s.Grid.Rows.Count; r++) s.Grid[r, "check_option"] = true;
				s.Form.Confirm();
			}
		}

		// Posts (F3) or reverses (F4, the posted ones listed) every voucher ACAAP31 lists; returns the message.
		internal static string PostAll(int key)
		{
			using (Screen s = new Screen("ACAAP31"))
			{
				// The box is ticked only for F4, so the F2 query lists posted vouchers to reverse
				// rather than approved ones to post.
				s.Get<CheckBox>("efCheckBox1").Checked = key == 4;
				s.Form.PressKey(2);
				s.Form.PressKey(key);
				for (int r = 1; r < s.Grid.Rows.Count; r++) s.Grid[r, "check_option"] = true;
				s.Form.Confirm();
				return s.Msg;
			}
		}

		// The balance rows ACAAM18 shows for the period: account, debit, credit, end balance each.
		private static string[] Balances(string perd)
		{
			using (Screen s = new Screen("ACAAM18"))
			{
				Type(s, "ef_ACCOUNT_PERD", perd);
				s.Form.PressKey(2);
				var rows = new System.Collections.Generic.List<string>();
				// Each row is joined with spaces, e.g. "1001 100 0 100".
				for (int r = 1; r < s.Grid.Rows.Count; r++)
					rows.Add(s.Grid[r, "account_title_code"] + " " + s.Grid[r, "debit_amt"] + " " + s.Grid[r, "credit_amt"] + " " + s.Grid[r, "end_balance"]);
				return rows.ToArray();
			}
		}

		// Lines of a carry-forward grid: account 借/贷 amount each.
		private static string[] Lines(EFGrid g)
		{
			var rows = new System.Collections.Generic.List<string>();
			for (int r = 1; r < g.Rows.Count; r++)
				rows.Add(g[r, "account_title_code"] + " " + g[r, "debit_credit"] + " " + g[r, "rmb_amt"]);
			return rows.ToArray();
		}

		[Fact]
		public void PostingInAcaap31ChangesTheBalancesAcaam18ShowsAndReversingRestoresThem()
		{
			// Two vouchers, each of 100 against 1001 and 2001.
			VouchersTests.AddVouchers(2);
			ApproveAll();
			using (Screen s = new Screen("ACAAP31"))
			{
				s.Form.PressKey(2);
				Assert.Equal("共查询到2条记录！", s.Msg);
				// Posts only the first listed voucher. The grid then keeps the header plus the
				// unposted 10000002, hence a count of 2.
				s.OnRows(3, new[] { 1 });
				Assert.Equal("记帐完成，本次记帐1张凭证！", s.Msg);
				Assert.Equal(2, s.Grid.Rows.Count);
				Assert.Equal("10000002", s.Grid[1, "voucher_no"]);
			}
			// One voucher of 100 gives 1001 a debit of 100 and 2001 a credit of 100, so 2001 ends
			// at -100.
			Assert.Equal(new[] { "1001 100 0 100", "2001 0 100 -100" }, Balances(Perd));
			// Only one voucher is left to post, so the message counts 1 while the balances double
			// to 200.
			Assert.Equal("记帐完成，本次记帐1张凭证！", PostAll(3));
			Assert.Equal(new[] { "1001 200 0 200", "2001 0 200 -200" }, Balances(Perd));
			Assert.Equal("过帐回退完成，本次回退2张凭证！", PostAll(4));
			// Reversing both zeroes every amount, but the rows stay, unlike the empty result
			// before any posting.
			Assert.Equal(new[] { "1001 0 0 0", "2001 0 0 0" }, Balances(Perd));
		}

		[Fact]
		public void Acaap31RefusesDatesOfTwoPeriodsAndPostingAVoucherNotApproved()
		{
			VouchersTests.AddVouchers(1);
			using (Screen s = new Screen("ACAAP31"))
			{
				DateTimePicker from = s.Get<DateTimePicker>("efDP_VOUCHER_DATE_FROM"), to = s.Get<DateTimePicker>("efDP_VOUCHER_DATE_TO");
				DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
				// The from date moves to the first day of last month while the to date stays in
				// this month, so the range spans two periods.
				from.Value = first.AddMonths(-1);
				s.Form.PressKey(2);
				Assert.Equal("凭证日期不能跨会计期！", s.Msg);
				from.Value = first;
				// The first and second day of the month lie in one period, so the query passes the
				// check and only finds nothing approved.
				to.Value = first.AddDays(1);
				s.Form.PressKey(2);
				// Two days of one period (nothing approved yet).
				Assert.Equal("没有可记帐的凭证！", s.Msg);
			}
			// A voucher listed as approved and then taken back to entry by another user.
			ApproveAll();
			using (Screen s = new Screen("ACAAP31"))
			{
				s.Form.PressKey(2);
				// The status changes after the list is loaded; posting checks it again at confirm
				// time.
				Call("acaa01_au_c_upd", "company_code", "A1", "account_perd", Perd, "voucher_no", "10000001");
				s.OnRows(3, new[] { 1 });
				Assert.Equal("凭证10000001状态不为审核，不能记帐！", s.Msg);
			}
			// Nothing was posted, so ACAAM18 has no rows at all.
			Assert.Empty(Balances(Perd));
		}

		[Fact]
		public void Acaap32ClosesAPeriodWithEveryVoucherPostedAndTheNextStartsFromItsBalances()
		{
			VouchersTests.AddVouchers(1);
			using (Screen s = new Screen("ACAAP32"))
			{
				Type(s, "efLT_ACCOUNT_PERIOD_CLOSE", Perd);
				// Closing is refused while an entered voucher is still unposted.
				s.Form.PressKey(3);
				s.Form.Confirm();
				Assert.Equal("本期存在未记帐凭证，不能关帐！", s.Msg);
				// The refusal is dismissed; the same screen then retries after the voucher is
				// approved and posted.
				s.Form.Cancel();
				ApproveAll();
				PostAll(3);
				s.Form.PressKey(3);
				s.Form.Confirm();
				Assert.Equal("关帐成功，重新查询成功！", s.Msg);
				Assert.Equal("C", s.Grid[1, "account_perd_status"]);
				// An empty period filter lists every period: the closed one and the new next
				// period, opened with status O.
				Type(s, "efLT_ACCOUNT_PERIOD_CLOSE", "");
				s.Form.PressKey(2);
				Assert.Equal("共查询到2条记录！", s.Msg);
				Assert.Equal(Next, s.Grid[2, "account_perd"]);
				Assert.Equal("O", s.Grid[2, "account_perd_status"]);
				Type(s, "efLT_ACCOUNT_PERIOD_CLOSE", Perd);
				s.Form.PressKey(3);
				s.Form.Confirm();
				// A second close of the same period is refused.
				Assert.Equal("会计期" + Perd + "已关帐！", s.Msg);
			}
			// The next period starts with zero movements and carries the end balances 100 and
			// -100.
			Assert.Equal(new[] { "1001 0 0 100", "2001 0 0 -100" }, Balances(Next));
		}

		[Fact]
		public void Acaap32F2ShowsWhyTheQueryFailed()
		{
			// A user who may work in no ledger opens the screen with none chosen.
			Screen.SignIn("guest");
			using (Screen s = new Screen("ACAAP32"))
			{
				// A user with no ledger gets an empty company box, and F2 then reports that a
				// ledger must be chosen.
				Assert.Equal("", Text(s, "efCB_COMPANY_CODE"));
				s.Form.PressKey(2);
				Assert.Equal("查询失败!请选择帐套！", s.Msg);
			}
		}

		[Fact]
		public void Acaap14ReopensTheClosedPeriodAndRedoesTheTickedCarryForward()
		{
			Balance("6602", "300", "0");
			// Maps expense 6602 to 4103, so the carry-forward voucher debits 4103 and credits 6602
			// by 300.
			Call("acaamn_ins", "check_option", "True", "company_code", "A1", "account_title_code", "6602", "debit_account_title", "4103", "fee_flag", "1");
			Call("acaap41_jz", "company_code", "A1", "account_perd", Perd);
			ApproveAll();
			PostAll(3);
			Call("acaap32_prc", "company_code", "A1", "account_perd", Perd);
			// After posting and closing, 6602 nets to zero and 4103 holds the 300.
			Assert.Equal(new[] { "4103 300 0 300", "6602 300 300 0" }, Balances(Perd));
			using (Screen s = new Screen("ACAAP14"))
			{
				s.Get<Control>("efTextBox2").Text = Perd.Substring(0, 4);
				s.Form.PressKey(2);
				Assert.Equal(Perd, s.Grid[1, "account_perd"]);
				Assert.Equal("C", s.Grid[1, "account_perd_status"]);
				// With this box ticked, F4 and confirm reopen the ticked period and also act on
				// its expense carry-forward.
				s.Get<CheckBox>("efCheckBox2").Checked = true;
				s.Form.PressKey(4);
				s.Grid[1, "check_option"] = true;
				// Also makes row 1 the current row before confirming.
				s.Grid.Select(1, 1);
				s.Form.Confirm();
				Assert.Equal("反开帐成功！", s.Msg);
				s.Form.PressKey(2);
				Assert.Equal("O", s.Grid[1, "account_perd_status"]);
			}
			// The carry-forward voucher is gone and its posting is undone: 4103 returns to zero
			// and 6602 to its own 300.
			Assert.Equal(0, Call("acaap41_inq", "account_perd", Perd, "company_code", "A1").blk_info[0].Row);
			Assert.Equal(new[] { "4103 0 0 0", "6602 300 0 300" }, Balances(Perd));
		}

		[Fact]
		public void Acaap33CarriesTheExchangeDifferenceOnceAndResetsIt()
		{
			Call("acaam03_ins", "company_code", "A1", "account_title_code", "1002", "account_title_cname", "美元存款", "title_balance_flag", "1", "start_use_flag", "Y",
				"voucher_or_not_flag", "Y", "currency_kind", "12", "EXCHANGE_ADJUST", "Y", "create_by", "admin");
			// Start rate 7 and adjust rate 7.2 for currency 12, not yet carried (jz_flag N).
			Call("acaam6_ins", "check_option", "True", "company_code", "A1", "account_perd", Perd, "currency_kind", "12", "currency_cname", "美元",
				"start_rate", "7", "adjust_rate", "7.2", "jz_flag", "N");
			// 700 in local currency against a foreign end balance of 100.
			Balance("1002", "700", "0", "100");
			Parameter("ACAAP33", "6603");
			using (Screen s = new Screen("ACAAP33"))
			{
				EFGrid list = s.Get<EFGrid>("efGrid2"), voucher = s.Get<EFGrid>("efGrid3");
				s.Form.PressKey(2);
				Assert.Equal("查到 1 条记录!", s.Msg);
				// 100 × 7.2 = 720, minus the 700 held, gives a difference of 20.
				Assert.Equal("20", list[1, "diff_amt"]);
				Assert.Equal("7.2", s.Get<EFGrid>("efGrid1")[1, "adjust_rate"]);
				s.Form.PressKey(3);
				Assert.Equal("结转成功!", s.Msg);
				// The gain of 20 is debited to 1002 and credited to 6603, the account named by the
				// ACAAP33 parameter.
				Assert.Equal(new[] { "1002 1 20", "6603 2 20" }, Lines(voucher));
				s.Form.PressKey(3);
				Assert.Equal("本月汇兑损益已经结转！", s.Msg);
				s.Form.PressKey(4);
				Assert.Equal("结转重置成功,会计期为" + Perd + "!", s.Msg);
				s.Form.PressKey(2);
				// The reset turns the rate row's flag back to N and removes the voucher.
				Assert.Equal("N", s.Get<EFGrid>("efGrid1")[1, "jz_flag"]);
			}
			Assert.Equal(0, Call("acaap33_inq", "company_code", "A1", "account_perd", Perd).blk_info[0].Row);
		}

		[Fact]
		public void Acaap41CarriesTheExpensesToTheirMappedAccountOnceAndResetsThem()
		{
			Balance("6602", "300", "0");
			Call("acaamn_ins", "check_option", "True", "company_code", "A1", "account_title_code", "6602", "debit_account_title", "4103", "fee_flag", "1");
			using (Screen s = new Screen("ACAAP41"))
			{
				Type(s, "efACCOUNT_PERD_Q", Perd);
				s.Form.PressKey(4);
				// One voucher of two lines: 4103 debit 300 and 6602 credit 300.
				Assert.Equal("结转成功！ 重新查询成功,总行数为2！", s.Msg);
				Assert.Equal(new[] { "4103 1 300", "6602 2 300" }, Lines(s.Grid));
				s.Form.PressKey(4);
				// A second carry-forward in the same period is refused until it is reset.
				Assert.Equal("本期费用已结转！", s.Msg);
				s.Form.PressKey(5);
				Assert.Equal("费用结转重置成功，会计期为" + Perd + "！", s.Msg);
				s.Form.PressKey(2);
				Assert.Equal("没有查询到此会计期的费用结转凭证！", s.Msg);
			}
		}

		[Fact]
		public void Acaap42CarriesTheProfitByTheAccountRulesAndResetsIt()
		{
			Balance("6001", "0", "500");
			Balance("6602", "300", "0");
			// For 6001 the rule debits 6001 and credits 4103; the second rule debits 4103 and
			// credits 6602.
			Call("acaam7_ins", "check_option", "True", "company_code", "A1", "account_year", Perd.Substring(0, 4), "account_title_code_1", "6001",
				"account_title_code_d", "6001", "account_title_code_c", "4103");
			Call("acaam7_ins", "check_option", "True", "company_code", "A1", "account_year", Perd.Substring(0, 4), "account_title_code_1", "6602",
				"account_title_code_d", "4103", "account_title_code_c", "6602");
			using (Screen s = new Screen("ACAAP42"))
			{
				Type(s, "efACCOUNT_PERD_Q", Perd);
				s.Form.PressKey(4);
				Assert.Equal("结转成功！ 重新查询成功,总行数为4！", s.Msg);
				// The credit balance 500 of 6001 and the debit balance 300 of 6602 each give two
				// lines, four in all.
				Assert.Equal(new[] { "6001 1 500", "4103 2 500", "4103 1 300", "6602 2 300" }, Lines(s.Grid));
				s.Form.PressKey(5);
				Assert.Equal("利润结转重置成功，会计期为" + Perd + "！", s.Msg);
				s.Form.PressKey(2);
				Assert.Equal("没有查询到此会计期的费用结转凭证！", s.Msg);
			}
		}

		[Fact]
		public void Acaap61CarriesTheCentresOverheadToTheCostAccountAndRedoingReplacesIt()
		{
			// Centre R1 owns overhead account 5101, and 5101 is mapped to cost account 5001.
			Call("acaamp_ins", "check_option", "True", "company_code", "A1", "resp_code", "R1", "account_title_code", "5101", "fee_flag", "1", "fee_flag_desc", "基本");
			Call("acaamn_ins", "check_option", "True", "company_code", "A1", "account_title_code", "5101", "debit_account_title", "5001", "fee_flag", "1");
			// An overhead voucher of centre R1, the centre typed into its 责任中心 cell in ACAAP11.
			using (Screen p11 = new Screen("ACAAP11"))
			{
				p11.Get<Control>("efCB_VOUCHER_TYPE_CODE").Text = "10";
				p11.Form.PressKey(3);
				VouchersTests.Lines(p11, "5101", "借", "80", "1001", "贷", "80");
				Assert.True(p11.Grid.StartEditing(1, p11.Grid.Cols["resp_code"].Index));
				p11.Grid.Editor.Text = "R1";
				p11.Grid.FinishEditing(false);
				p11.Form.Confirm();
				Assert.StartsWith("新增凭证成功！", p11.Msg);
			}
			ApproveAll();
			PostAll(3);
			using (Screen s = new Screen("ACAAP61"))
			{
				Type(s, "efACCOUNT_PERD_Q", Perd);
				s.Form.PressKey(2);
				Assert.Equal("没有查询到此会计期的制造费用结转凭证！", s.Msg);
				s.Form.PressKey(4);
				Assert.Equal("结转成功！", s.Msg);
				// The posted 80 of 5101 moves to 5001: 5001 debit 80 and 5101 credit 80.
				Assert.Equal(new[] { "5001 1 80", "5101 2 80" }, Lines(s.Grid));
				s.Form.PressKey(4);
				// Running F4 again replaces the voucher, so the query still finds two lines, not
				// four, and keeps the centre R1.
				s.Form.PressKey(2);
				Assert.Equal("查询成功,总行数为2！", s.Msg);
				Assert.Equal("R1", s.Grid[1, "resp_code"]);
			}
		}

		[Fact]
		public void Acaap15TurnsTheTickedBankLinesIntoOneVoucher()
		{
			Parameter("ACAAP15", "1001");
			Parameter("ACAAP15C", "2001");
			using (Screen s = new Screen("ACAAP15"))
			{
				Type(s, "efCB_BACK_ACCOUNT_CODE", "B1");
				s.Get<EFLabelText>("efLabelText1").EFEnterText = "6222001";
				Type(s, "efComboBox1", Perd);
				Type(s, "efTextBox4", "11");
				// Three rows mean two typed bank lines under the header.
				s.Grid.Rows.Count = 3;
				s.Grid[1, "rmb_amt"] = "500";
				s.Grid[1, "add_desc"] = "收货款";
				// A negative amount is a payment: it ends up as a credit of 200 on 1001.
				s.Grid[2, "rmb_amt"] = "-200";
				s.Grid[2, "add_desc"] = "付运费";
				s.Grid[1, "check_option"] = true;
				s.Grid[2, "check_option"] = true;
				s.Form.PressKey(3);
				Assert.Equal("抛帐成功！", s.Msg);
				Assert.Equal("10000001", Text(s, "efTextBox1"));
				Assert.Equal(2, s.Grid.Rows.Count);
			}
			EIInfo lines = Call("acaa02_au_d_inq", "company_code", "A1", "account_perd", Perd, "voucher_no", "10000001");
			// Two bank lines give four voucher lines. The first carries the typed bank account
			// number as its id_code, and the last is the credit of 200.
			Assert.Equal(4, lines.blk_info[0].Row);
			Assert.Equal("1001 1 500 6222001", lines.GetColVal(1, "account_title_code") + " " + lines.GetColVal(1, "debit_credit") + " " + lines.GetColVal(1, "rmb_amt")
				+ " " + lines.GetColVal(1, "id_code"));
			Assert.Equal("1001 2 200", lines.GetColVal(4, "account_title_code") + " " + lines.GetColVal(4, "debit_credit") + " " + lines.GetColVal(4, "rmb_amt"));
		}
	}
}
