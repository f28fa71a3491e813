/*
 * Checks the ledger inquiry screens and their pickers against vouchers stored through the voucher
 * save service. The constructor builds an empty admin database with ledger A1, the open period
 * Perd, four accounts (1122 with holder type K and reference type R), and opening balances of 1000
 * on 1002001, 500 on 1122 for holder C01, and 500 for C01 under reference R1. Voucher stores an
 * unposted voucher and VouchersTests.MarkPosted posts it, so tests compare what each inquiry shows
 * with and without its posting box ticked. Field, Opened and Cell read private controls and the
 * forms F3 opens, which are closed in finally.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EF;
using EI;
using Xunit;

namespace AC.Tests
{
	// The ledger inquiries (ACAAI01, ACAAI03, ACAAI04 with drill-down and check, ACAAI05, ACAAI06,
	// ACAAI09, ACAAI10), the voucher summary ACAAP60 and the pickers of holders (ACAAPOPY,
	// ACAAPOPM), references (ACAAPOPZ), voucher summaries (ACAAPOP1) and users (FORMSASOPOP01),
	// each through the form's own handlers and the server replacement, in the current month (the
	// period the screens start on).
	public class InquiriesTests
	{
		/// <summary>
		/// Shared with VouchersTests so vouchers, openings and the screens' default period fall in
		/// the same month.
		/// </summary>
		private static readonly string Perd = VouchersTests.Perd;

		public InquiriesTests()
		{
			Screen.NewDatabase("admin");
			EF_Args.common_parameter_7 = " ";
			MaintenanceTests.AddLedger("A1", "总公司");
			// Periods, voucher types, accounts and opening balances belong to their own screens
			// (ACAAM08, ACAAM09, ACAAM03, ACAAM29, tested there); they are stored here the way those
			// screens store them.
			VouchersTests.OpenPeriod();
			// Each array is code, name, holder type and reference type; only 1122 gets both types.
			foreach (string[] a in new[] { new[] { "1002", "银行存款", "", "" }, new[] { "1002001", "工行", "", "" }, new[] { "1122", "应收帐款", "K", "R" }, new[] { "2001", "应付帐款", "", "" } })
				VouchersTests.Call("acaam03_ins", "company_code", "A1", "account_title_code", a[0], "account_title_cname", a[1], "id_code_type", a[2], "ref_code_type", a[3],
					"title_balance_flag", "1", "start_use_flag", "Y", "voucher_or_not_flag", "Y", "currency_kind", "11", "create_by", "admin");
			// 1002001 starts at 1000 with no holder; the inquiries' balances are traced from these
			// openings.
			Opening("1002001", "", "1000");
			Opening("1122", "C01", "500");
			// The reference-level opening of 500 for C01 and R1 is the start that ACAAI06 and
			// ACAAI10 add to.
			VouchersTests.Call("acaam29_ins", "company_code", "A1", "account_perd", Perd, "account_title_code", "1122", "account_title_cname", "应收帐款", "id_code", "C01",
				"id_desc", "客户甲", "ref_code", "R1", "ref_desc", "合同一", "start_balance", "500");
		}

		/// <summary>
		/// A holder-level opening through acaam28_ins; an empty id gets an empty description, any
		/// other id 客户甲. ACAAI09's test calls it 120 times.
		/// </summary>
		internal static void Opening(string account, string id, string start)
		{
			VouchersTests.Call("acaam28_ins", "company_code", "A1", "account_perd", Perd, "account_title_code", account, "account_title_cname", " ", "id_code", id,
				"id_desc", id == "" ? "" : "客户甲", "start_balance", start);
		}

		// Stores a voucher the way ACAAP11 saves it (header row, then the ticked lines): each line
		// is account, 1 借 / 2 贷, amount, holder, reference. Returns its number.
		internal static string Voucher(string day, params string[] lines)
		{
			// The header goes in the first block, a column appended per field; voucher_no is a
			// single space, and the number is read back from the reply.
			EIInfo ei = new EIInfo();
			foreach (var v in new[] { new[] { "company_code", "A1" }, new[] { "account_perd", Perd }, new[] { "voucher_no", " " }, new[] { "voucher_date", Perd + day },
				new[] { "voucher_type_code", "10" }, new[] { "system_id", "ACAA" }, new[] { "proce_code", "ACAAP11" }, new[] { "create_by", "admin" } })
			{
				ei.SetColName(ei.blk_info[0].col + 1, v[0]);
				ei.SetColVal(1, v[0], v[1]);
			}
			// The lines go in a second block. Each line takes five strings, so lines.Length must
			// be a multiple of 5. Example: "1002001","1","300","","","2001","2","300","","" is a
			// 300 debit on 1002001 and a 300 credit on 2001.
			ei.AddNewBlock();
			for (int i = 0, r = 1; i < lines.Length; i += 5, r++)
			{
				ei.SetColVal(2, r, "check_option", "True");
				ei.SetColVal(2, r, "account_title_code", lines[i]);
				ei.SetColVal(2, r, "debit_credit", lines[i + 1]);
				ei.SetColVal(2, r, "rmb_amt", lines[i + 2]);
				ei.SetColVal(2, r, "id_code", lines[i + 3]);
				ei.SetColVal(2, r, "id_desc", lines[i + 3] == "" ? "" : "客户甲");
				ei.SetColVal(2, r, "ref_code", lines[i + 4]);
				ei.SetColVal(2, r, "ref_desc", lines[i + 4] == "" ? "" : "合同一");
				ei.SetColVal(2, r, "add_desc", "摘要" + r);
			}
			EIInfo reply = EITuxedo.CallService("acaap11_ins", ei);
			// The service message is the assert text, so a refused voucher shows why.
			Assert.True(reply.sys_info.flag == 0, reply.sys_info.msg);
			return reply.GetColVal(1, 1, "voucher_no");
		}

		/// <summary>
		/// Reads a private instance field; a wrong name makes GetField return null and the call
		/// throw.
		/// </summary>
		internal static T Field<T>(Form f, string name) { return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f); }
		/// <summary>
		/// The form opened last of that type, which is the one F3 just opened; closing it in
		/// finally keeps later tests from finding a stale one.
		/// </summary>
		private static T Opened<T>() where T : Form { return Application.OpenForms.OfType<T>().Last(); }
		/// <summary>
		/// Convert.ToString turns a null cell into an empty string.
		/// </summary>
		private static string Cell(EFGrid g, int r, string c) { return Convert.ToString(g[r, c]); }

		// Picks row `row` (from 1) of the picker the screen opens next, by its double-click.
		private static void PickByDoubleClick(int row)
		{
			Screen.OnNextDialog(pop =>
			{
				EFGrid grid = Field<EFGrid>(pop, "efGrid1");
				grid.Row = row;
				pop.GetType().GetMethod("efGrid1_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pop, new object[] { grid, EventArgs.Empty });
			});
		}

		[Fact]
		public void Acaai01ShowsTheOpeningBalanceAndThePostedLinesWithTheRunningBalanceAndF3OpensTheVoucher()
		{
			using (Screen p = new Screen("ACAAP11"))
			{
				// The first voucher saved gets number 10000001, which MarkPosted below relies on.
				Assert.StartsWith("新增凭证成功！", VouchersTests.AddVoucher(p, "1002001", "借", "300", "2001", "贷", "300"));
				Assert.StartsWith("新增凭证成功！", VouchersTests.AddVoucher(p, "2001", "借", "1500", "1002001", "贷", "1500"));
			}
			// Posting is the posting screens' work: the first voucher is marked posted by SQL.
			VouchersTests.MarkPosted("10000001");
			using (Screen s = new Screen("ACAAI01"))
			{
				// Querying the parent 1002 shows its sub-account's lines.
				s.Get<Control>("efACCOUNT_CODE_Q").Text = "1002";
				s.Form.PressKey(2);
				Assert.Equal("共查询到1条明细记录！", s.Msg);
				Assert.Equal(3, s.Grid.Rows.Count);
				Assert.Equal("期初余额", Cell(s.Grid, 1, "add_desc"));
				Assert.Equal("1000", Cell(s.Grid, 1, "balance"));
				Assert.Equal("10000001", Cell(s.Grid, 2, "voucher_no"));
				Assert.Equal("300", Cell(s.Grid, 2, "debit_amt"));
				// Opening 1000 plus the posted 300 debit: 1300. Only the posted voucher counts
				// while the posting box is clear.
				Assert.Equal("1300", Cell(s.Grid, 2, "balance"));
				Assert.Equal("借", s.Grid.GetDataDisplay(2, "debit_credit"));

				s.Get<CheckBox>("efCB_POSTING_FLAG").Checked = true;
				s.Form.PressKey(2);
				Assert.Equal("共查询到2条明细记录！", s.Msg);
				Assert.Equal("1500", Cell(s.Grid, 3, "credit_amt"));
				// With unposted lines included, 1300 - 1500 = -200, shown as 200 with direction 贷.
				Assert.Equal("200", Cell(s.Grid, 3, "balance"));
				Assert.Equal("贷", s.Grid.GetDataDisplay(3, "debit_credit"));

				s.Grid.Row = 2;
				s.Form.PressKey(3);
				Form i07 = Opened<FormACAAI07>();
				try
				{
					Assert.Equal("10000001", Field<EFLabelText>(i07, "efLT_VOUCHER_NO").EFEnterText);
					Assert.Equal("工行", Cell(Field<EFGrid>(i07, "efGrid1"), 1, "account_title_cname"));
				}
				finally { i07.Close(); }

				// A year with no data yields the empty message.
				s.Get<NumericUpDown>("efNUpDown_ACCOUNT_YEAR").Value = DateTime.Today.Year - 1;
				s.Form.PressKey(2);
				Assert.Equal("没有查询到明细记录！", s.Msg);
			}
		}

		[Fact]
		public void Acaai01WithABankAccountShowsOnlyThatAccountsLines()
		{
			VouchersTests.MarkPosted(Voucher("03", "1002001", "1", "300", "6222001", "", "2001", "2", "300", "", ""));
			VouchersTests.MarkPosted(Voucher("04", "1002001", "1", "40", "", "", "2001", "2", "40", "", ""));
			using (Screen s = new Screen("ACAAI01"))
			{
				s.Get<Control>("efACCOUNT_CODE_Q").Text = "1002001";
				// The bank account as its drop-down leaves it: code in the box, number beside it.
				s.Get<Control>("efComboBox1").Text = "B01";
				s.Get<Control>("efTextBox3").Text = "6222001";
				s.Form.PressKey(2);
				Assert.Equal("共查询到1条明细记录！", s.Msg);
				Assert.Equal("6222001", Cell(s.Grid, 2, "id_code"));
				Assert.Equal("300", Cell(s.Grid, 2, "balance"));
				s.Get<Control>("efComboBox1").Text = "";
				s.Form.PressKey(2);
				Assert.Equal("共查询到2条明细记录！", s.Msg);
				// Without the filter: 1000 + 300 + 40 = 1340.
				Assert.Equal("1340", Cell(s.Grid, 3, "balance"));
			}
		}

		[Fact]
		public void Acaai03ListsTheAccountsLedgerAndSaysHowManyRows()
		{
			VouchersTests.MarkPosted(Voucher("03", "1002001", "1", "300", "", "", "2001", "2", "300", "", ""));
			// Left unposted: it appears only once the posting box is ticked.
			Voucher("04", "1002001", "2", "50", "", "", "2001", "1", "50", "", "");
			using (Screen s = new Screen("ACAAI03"))
			{
				s.Get<Control>("efACCOUNT_PERD_FROM").Text = Perd;
				s.Get<Control>("efACCOUNT_PERD_TO").Text = Perd;
				s.Get<Control>("efACCOUNT_TITLE_CODE").Text = "1002001";
				s.Form.PressKey(2);
				Assert.Equal("查询成功,总行数为2！", s.Msg);
				Assert.Equal("1300", Cell(s.Grid, 2, "balance"));
				s.Get<CheckBox>("efPOSTING_FLAG").Checked = true;
				s.Form.PressKey(2);
				Assert.Equal("查询成功,总行数为3！", s.Msg);
				// 1300 minus the unposted 50 credit: 1250, on a third row.
				Assert.Equal("1250", Cell(s.Grid, 3, "balance"));
			}
		}

		[Fact]
		public void Acaai04ShowsTheBalanceTableExpandsARowChecksThePeriodAndOpensTheDetail()
		{
			VouchersTests.MarkPosted(Voucher("03", "1002001", "1", "300", "", "", "2001", "2", "300", "", ""));
			using (Screen s = new Screen("ACAAI04"))
			{
				// efGrid1 is read as a public field here, so no binding flags are passed.
				EFGrid g = (EFGrid)s.Form.GetType().GetField("efGrid1").GetValue(s.Form);
				s.Form.PressKey(2);
				Assert.Equal("共查询到3条记录！", s.Msg);
				Assert.Equal("1002", Cell(g, 1, "account_title_code"));
				Assert.Equal("银行存款", Cell(g, 1, "account_title_cname"));
				Assert.Equal("1000", Cell(g, 1, "start_balance"));
				Assert.Equal("300", Cell(g, 1, "debit_amt"));
				// 1002 sums its sub-account: start 1000 plus debit 300 gives 1300.
				Assert.Equal("1300", Cell(g, 1, "end_balance"));
				Assert.Equal("2001", Cell(g, 3, "account_title_code"));
				Assert.Equal("300", Cell(g, 3, "credit_amt"));
				Assert.Equal("2", Cell(g, 3, "debit_credit_2"));

				g.Row = 1;
				// Double-click on the 1002 row inserts 1002001 at row 2, taking the grid from 4 to
				// 5 rows.
				s.Handle("efGrid1_DoubleClick", g);
				Assert.Equal(5, g.Rows.Count);
				Assert.Equal("1002001", Cell(g, 2, "account_title_code"));
				Assert.Equal("1300", Cell(g, 2, "end_balance"));

				s.Form.PressKey(4);
				Assert.Equal("检验成功！", s.Msg);

				g.Row = 2;
				// F3 on the sub-account row opens ACAAI05, whose ledger ends on the same 1300.
				s.Form.PressKey(3);
				Form i05 = Opened<FormACAAI05>();
				try
				{
					EFGrid d = Field<EFGrid>(i05, "efGrid1");
					Assert.Equal(3, d.Rows.Count);
					Assert.Equal("1300", Cell(d, 2, "balance"));
				}
				finally { i05.Close(); }

				// An account range from 9999 finds nothing and clears the grid to its header.
				s.Get<Control>("efTB_ACCOUNT_TITLE_FROM").Text = "9999";
				s.Form.PressKey(2);
				Assert.Equal("没有查询到记录！", s.Msg);
				Assert.Equal(1, g.Rows.Count);
			}
		}

		[Fact]
		public void Acaai04FetchesFiftyRowsAPageAndEndsOnTheEmptyPageAfterExactlyFifty()
		{
			// 3 accounts with data already, plus 3001 and 46 sub-accounts with opening balances: 50 rows.
			VouchersTests.Call("acaam03_ins", "company_code", "A1", "account_title_code", "3001", "account_title_cname", "实收资本", "start_use_flag", "Y");
			for (int i = 1; i <= 46; i++)
			{
				string code = "3001" + i.ToString("D3");
				VouchersTests.Call("acaam03_ins", "company_code", "A1", "account_title_code", code, "account_title_cname", "股东" + i, "start_use_flag", "Y");
				Opening(code, "", "-" + i);
			}
			using (Screen s = new Screen("ACAAI04"))
			{
				EFGrid g = (EFGrid)s.Form.GetType().GetField("efGrid1").GetValue(s.Form);
				s.Get<ComboBox>("efCB_ACCOUT_TITLE_LEVEL").SelectedIndex = 3;
				s.Form.PressKey(2);
				Assert.Equal("共查询到50条记录！", s.Msg);
				Assert.Equal(51, g.Rows.Count);
				Assert.Equal("3001", Cell(g, 4, "account_title_code"));
				// The 46 openings of -1 to -46 sum to -1081 on 3001, shown as 1081 with direction
				// 2.
				Assert.Equal("1081", Cell(g, 4, "end_balance"));
				Assert.Equal("2", Cell(g, 4, "debit_credit_2"));
				// 1002, 1122, 2001, then 3001 at row 4 and its 46 sub-accounts at rows 5 to 50:
				// exactly 50 data rows.
				Assert.Equal("3001046", Cell(g, 50, "account_title_code"));
			}
		}

		[Fact]
		public void Acaai04CheckNamesABalanceRowThatDoesNotAddUp()
		{
			// A row stored the way ACAAM18 stores it, with a debit but its end left at 0.
			VouchersTests.Call("acaam18_ins", "check_option", "True", "company_code", "A1", "account_perd", Perd, "account_title_code", "2001", "id_code", " ",
				"start_balance", "0", "debit_amt", "50");
			using (Screen s = new Screen("ACAAI04"))
			{
				s.Form.PressKey(4);
				// Start 0 plus debit 50 is 50, not the stored end of 0, so the check names 2001.
				Assert.Equal("科目2001期末余额不等于期初余额+借方-贷方！", s.Msg);
			}
		}

		[Fact]
		public void Acaai05ShowsAHoldersLedgerPicksHoldersAndF3OpensTheVoucher()
		{
			string no = Voucher("05", "1122", "1", "200", "C01", "", "2001", "2", "200", "", "");
			VouchersTests.MarkPosted(no);
			using (Screen s = new Screen("ACAAI05"))
			{
				s.Get<Control>("efTB_ACCOUNT_TITLE_CODE").Text = "1122";
				// The holder type K narrows the holder picker opened by the double-click below.
				s.Get<Control>("efTextBox4").Text = "K";
				PickByDoubleClick(1);
				s.Handle("efTextBox2_DoubleClick", s.Get<Control>("efTextBox2"));
				Assert.Equal("C01", s.Get<Control>("efTextBox2").Text);
				Assert.Equal("客户甲", s.Get<Control>("efTextBox3").Text);

				// Cleared so the drop-down path is checked on its own and still puts back C01.
				s.Get<Control>("efTextBox2").Text = "";
				Screen.PickNext(1);
				s.Handle("efID_CODE_EFDropDownEvent", s.Get<Control>("efTextBox2"));
				Assert.Equal("C01", s.Get<Control>("efTextBox2").Text);

				s.Form.PressKey(2);
				Assert.Equal("共查询到1条明细记录！", s.Msg);
				Assert.Equal("500", Cell(s.Grid, 1, "balance"));
				Assert.Equal("200", Cell(s.Grid, 2, "debit_amt"));
				// Opening 500 plus the posted 200: 700.
				Assert.Equal("700", Cell(s.Grid, 2, "balance"));
				Assert.Equal("客户甲", Cell(s.Grid, 2, "id_code_desc"));

				s.Grid.Row = 2;
				s.Form.PressKey(3);
				Form i07 = Opened<FormACAAI07>();
				try
				{
					Assert.Equal(no, Field<EFLabelText>(i07, "efLT_VOUCHER_NO").EFEnterText);
					Assert.Equal("总公司", Field<Control>(i07, "efCOMPANY_CNAME").Text);
				}
				finally { i07.Close(); }

				// A holder with no rows gives the empty message.
				s.Get<Control>("efTextBox2").Text = "C09";
				s.Form.PressKey(2);
				Assert.Equal("没有查询到明细记录！", s.Msg);
			}
		}

		[Fact]
		public void Acaai06ShowsAReferencesLedgerWithTheReferencePickedFromItsList()
		{
			VouchersTests.MarkPosted(Voucher("05", "1122", "1", "200", "C01", "R1", "2001", "2", "200", "", ""));
			Voucher("06", "1122", "2", "80", "C01", "R1", "2001", "1", "80", "", "");
			using (Screen s = new Screen("ACAAI06"))
			{
				s.Get<Control>("efTB_ACCOUNT_TITLE_CODE").Text = "1122";
				PickByDoubleClick(1);
				s.Handle("efTB_ACCOUNT_TITLE_CODE_DoubleClick", s.Get<Control>("efTB_ACCOUNT_TITLE_CODE"));
				// Picking the account fills its reference type R, which the reference picker uses.
				Assert.Equal("R", s.Get<Control>("efTextBox4").Text);
				PickByDoubleClick(1);
				s.Handle("efTextBox2_DoubleClick", s.Get<Control>("efTextBox2"));
				Assert.Equal("R1", s.Get<Control>("efTextBox2").Text);
				Assert.Equal("合同一", s.Get<Control>("efTextBox3").Text);

				s.Form.PressKey(2);
				Assert.Equal("共查询到1条明细记录！", s.Msg);
				Assert.Equal("700", Cell(s.Grid, 2, "balance"));
				s.Get<CheckBox>("efCB_POSTING_FLAG").Checked = true;
				s.Form.PressKey(2);
				Assert.Equal("共查询到2条明细记录！", s.Msg);
				// 700 minus the unposted 80 credit: 620.
				Assert.Equal("620", Cell(s.Grid, 3, "balance"));
			}
		}

		[Fact]
		public void Acaam18ListsTheReferencesOfTheTypeOfTheAccountPickedFirst()
		{
			using (Screen s = new Screen("ACAAM18"))
			{
				s.Get<Control>("efACCOUNT_TITLE_CODE").Text = "1122";
				PickByDoubleClick(1);
				s.Handle("efButton1_Click", s.Get<Control>("efButton1"));
				PickByDoubleClick(1);
				s.Handle("efref_code_DoubleClick", s.Get<Control>("efref_code"));
				Assert.Equal("R1", s.Get<Control>("efref_code").Text);
			}
		}

		[Fact]
		public void Acaai09PagesThroughTheHoldersWithTotalsAndF3ShowsThePostedDetail()
		{
			for (int i = 1; i <= 120; i++)
				Opening("1122", "H" + i.ToString("D3"), "1");
			VouchersTests.MarkPosted(Voucher("05", "1122", "1", "200", "C01", "", "2001", "2", "200", "", ""));
			Voucher("06", "1122", "2", "80", "C01", "", "2001", "1", "80", "", "");
			using (Screen s = new Screen("ACAAI09"))
			{
				s.Get<Control>("efTB_ACCOUNT_TITLE_CODE").Text = "1122";
				s.Form.PressKey(2);
				// 121 holders (C01 and H001 to H120), the total row and the header: 123.
				Assert.Equal(123, s.Grid.Rows.Count);
				Assert.Equal("C01", Cell(s.Grid, 1, "id_code"));
				// C01's posted end is 500 + 200; the unposted 80 is not counted here.
				Assert.Equal("700", Cell(s.Grid, 1, "end_balance"));
				Assert.Equal("H120", Cell(s.Grid, 121, "id_code"));
				Assert.Equal("合计值", Cell(s.Grid, 122, "account_title_cname"));
				// The total row's debit is the only posted debit, 200.
				Assert.Equal(200.0, Convert.ToDouble(s.Grid[122, "debit_amt"]));
				// F2 has loaded every page, so paging down keeps them.
				s.Form.PressKey(5);
				Assert.Equal("已经是末页，不能再下翻！", s.Msg);
				Assert.Equal(123, s.Grid.Rows.Count);

				s.Grid.Row = 1;
				s.Form.PressKey(3);
				Form i05 = Opened<FormACAAI05>();
				try
				{
					// The detail opens with its posting box clear, so its balance is the posted
					// 700.
					Assert.False(Field<CheckBox>(i05, "efCB_POSTING_FLAG").Checked);
					EFGrid g = Field<EFGrid>(i05, "efGrid1");
					Assert.Equal(3, g.Rows.Count);
					Assert.Equal("700", Cell(g, 2, "balance"));
				}
				finally { i05.Close(); }

				s.Get<Control>("efTB_ACCOUNT_TITLE_CODE").Text = "2001";
				s.Form.PressKey(2);
				// 2001 has no holder rows, so the query finds nothing.
				Assert.Equal("没有查询到记录！", s.Msg);
			}
		}

		[Fact]
		public void Acaai10ShowsTheReferencesBalancesAndF3OpensTheirLedgerUnderTheLedgersName()
		{
			VouchersTests.MarkPosted(Voucher("05", "1122", "1", "200", "C01", "R1", "2001", "2", "200", "", ""));
			using (Screen s = new Screen("ACAAI10"))
			{
				s.Form.PressKey(2);
				Assert.Equal(3, s.Grid.Rows.Count);
				Assert.Equal("R1", Cell(s.Grid, 1, "ref_code"));
				Assert.Equal("合同一", Cell(s.Grid, 1, "ref_desc"));
				Assert.Equal("500", Cell(s.Grid, 1, "start_balance"));
				// R1 starts at the reference opening 500 and adds the posted 200.
				Assert.Equal("700", Cell(s.Grid, 1, "end_balance"));

				s.Grid.Row = 1;
				s.Form.PressKey(3);
				Form i06 = Opened<FormACAAI06>();
				try
				{
					Assert.Equal("总公司", Field<Control>(i06, "efCOMPANY_CNAME").Text);
					Assert.Equal("700", Cell(Field<EFGrid>(i06, "efGrid1"), 2, "balance"));
				}
				finally { i06.Close(); }

				s.Get<Control>("efTB_REF_CODE_FROM").Text = "R9";
				s.Form.PressKey(2);
				Assert.Equal("没有查询到记录！", s.Msg);
			}
		}

		[Fact]
		public void Acaap60SumsTheVouchersByAccountAndAClickShowsTheSubAccounts()
		{
			Voucher("05", "1002001", "1", "300", "", "", "2001", "2", "300", "", "");
			Voucher("06", "1002001", "1", "20", "", "", "2001", "2", "20", "", "");
			// ACAAP60 is opened by F4 of ACAAI08 for vouchers 10000001 to 10000002, neither of
			// them posted.
			using (Screen s = new Screen("ACAAI08"))
			{
				s.Get<Control>("efq_voucher_type_code").Text = "10";
				s.Get<Control>("q_voucher_no_from").Text = "10000001";
				s.Get<Control>("q_voucher_no_to").Text = "10000002";
				s.Form.PressKey(4);
				Form p60 = Opened<FormACAAP60>();
				try
				{
					EFGrid g = Field<EFGrid>(p60, "efGrid1");
					Assert.Equal(3, g.Rows.Count);
					Assert.Equal("1002", Cell(g, 1, "account_title_code"));
					Assert.Equal("银行存款", Cell(g, 1, "account_title_cname"));
					// The two debits 300 + 20 are summed under the first-level 1002; 2001's
					// credits match at 320.
					Assert.Equal(320.0, Convert.ToDouble(g[1, "debit_amt"]));
					Assert.Equal(320.0, Convert.ToDouble(g[2, "credit_amt"]));
					g.Row = 1;
					// efGrid1_Click is private; clicking 1002 inserts its sub-account 1002001
					// below it.
					p60.GetType().GetMethod("efGrid1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p60, new object[] { g, EventArgs.Empty });
					Assert.Equal(4, g.Rows.Count);
					Assert.Equal("1002001", Cell(g, 2, "account_title_code"));
				}
				finally { p60.Close(); }
			}
		}

		[Fact]
		public void HolderPickerOfAcaapopmListsTheHoldersOfItsType()
		{
			Voucher("05", "1122", "1", "200", "C02", "", "2001", "2", "200", "", "");
			// The popup reads ledger, holder type, its description and account from these
			// parameters when it loads, so they are set before it is built.
			EF_Args.common_parameter_6 = "A1";
			EF_Args.common_parameter_7 = "K";
			EF_Args.common_parameter_8 = "客户";
			EF_Args.common_parameter_9 = "1122";
			using (FormACAAPOPM pop = new FormACAAPOPM())
			{
				pop.Show();
				EFGrid g = Field<EFGrid>(pop, "efGrid1");
				Assert.Equal(3, g.Rows.Count);
				Assert.Equal("C01", Cell(g, 1, "id_code"));
				// C01 comes from the openings, C02 only from the voucher, so the list draws on
				// both.
				Assert.Equal("C02", Cell(g, 2, "id_code"));
			}
		}

		[Fact]
		public void SummaryPickerOfAcaapop1ListsTheLedgersSummariesByAPartOfTheText()
		{
			foreach (string[] d in new[] { new[] { "0001", "付货款" }, new[] { "0002", "收货款" } })
				VouchersTests.Call("acaama_ins", "check_option", "True", "company_code", "A1", "voucher_desc_code", d[0], "voucher_desc", d[1]);
			EF_Args.common_parameter_7 = "A1";
			using (FormACAAPOP1 pop = new FormACAAPOP1())
			{
				pop.Show();
				pop.GetType().GetMethod("efButton1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pop, new object[] { null, EventArgs.Empty });
				EFGrid g = Field<EFGrid>(pop, "efGrid1");
				Assert.Equal(3, g.Rows.Count);
				Assert.Equal("收货款", Cell(g, 2, "voucher_desc"));
				Field<Control>(pop, "efTextBox2").Text = "收";
				pop.GetType().GetMethod("efButton1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pop, new object[] { null, EventArgs.Empty });
				// The search text 收 keeps only 0002's summary.
				Assert.Equal(2, g.Rows.Count);
				Assert.Equal("0002", Cell(g, 1, "voucher_desc_code"));
			}
		}

		[Fact]
		public void UserPickerFindsTheSignedInUserAndTheUsersLinkedToALedger()
		{
			VouchersTests.Call("acaamk_ins", "check_option", "True", "user_id", "adm02", "company_code", "A1");
			using (FORMSASOPOP01 pop = new FORMSASOPOP01())
			{
				pop.Show();
				Field<ComboBox>(pop, "efCB_cxxz").Text = "用户代码";
				Field<Control>(pop, "textBox1").Text = "ad";
				pop.GetType().GetMethod("efBT_inq_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pop, new object[] { null, EventArgs.Empty });
				EFGrid g = Field<EFGrid>(pop, "efGrid1");
				// The search by code prefix ad finds the signed-in admin and the adm02 linked to
				// A1, adm02 first.
				Assert.Equal("  提示：查询到该用户的2条信息", Field<StatusBar>(pop, "EFMsgInfo").Text);
				Assert.Equal("adm02", Cell(g, 1, "user_code"));
				Assert.Equal("admin", Cell(g, 2, "user_code"));
			}
		}
	}
}
