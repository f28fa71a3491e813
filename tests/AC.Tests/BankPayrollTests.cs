using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EF;
using EI;
using Xunit;

namespace AC.Tests
{
	// Bank reconciliation: statement lines (ACAAP21) over the balances of ACAAP22, the company-side
	// journal imported from posted vouchers (ACAAP23), matching, reset and cancelling (ACAAP24);
	// payroll vouchers (ACAAP51 salaries, ACAAP52 allowances) and what ACAAP62/ACAAP63 show of
	// them; each through the form's own handlers and the server replacement on a temporary SQLite
	// file. Everything happens in the current month, the period the screens start on.
	public class BankPayrollTests
	{
		private static readonly string Perd = DateTime.Today.ToString("yyyyMM");

		public BankPayrollTests()
		{
			Screen.NewDatabase("admin");
			MaintenanceTests.AddLedger("A1", "总公司");
			// Periods, voucher types and accounts belong to their own screens (tested there); they are
			// stored here the way those screens store them.
			VouchersTests.OpenPeriod();
			AddAccounts("A1");
			PickListTests.AddBankAccount("B01", "6222001", "11");
		}

		private static void AddAccounts(string ledger, string without = null)
		{
			foreach (string[] a in new[] { new[] { "1002", "银行存款" }, new[] { "2001", "应付帐款" }, new[] { "2151", "应付工资" }, new[] { "2171", "应交税金" }, new[] { "2181", "其他应付款" } }
				.Where(a => a[0] != without))
				VouchersTests.Call("acaam03_ins", "company_code", ledger, "account_title_code", a[0], "account_title_cname", a[1], "title_balance_flag", "1", "start_use_flag", "Y",
					"voucher_or_not_flag", "Y", "currency_kind", "11", "create_by", "admin");
		}

		// Data with no screen here (HR salary rows) is stored by direct SQL on the test database.
		private static void Sql(string sql)
		{
			using (IDbConnection db = (IDbConnection)Activator.CreateInstance(Type.GetType("Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite"),
				"Data Source=" + Server.Services.DatabaseFile + ";Version=3"))
			{
				db.Open();
				IDbCommand cmd = db.CreateCommand();
				cmd.CommandText = sql;
				cmd.ExecuteNonQuery();
			}
		}

		// Picks the first bank account of the ledger in a screen's drop-down (fills its boxes).
		private static void PickBank(Screen s)
		{
			Screen.PickNext(1);
			s.Handle("efComboBox2_EFDropDownEvent", s.Get<EFComboBox>("efCB_BACK_ACCOUNT_CODE"));
		}

		// ---- ACAAP22 / ACAAP21 银行对帐单

		private static void AddBalance(string start)
		{
			using (Screen s = new Screen("ACAAP22", "A1", "总公司", "B01", "工商银行", "6222001", "人民币", Perd, "11"))
				s.AddRow(3, (g, r) => { g[r, "start_balance"] = start; g[r, "end_balance"] = "0"; });
		}

		private static Screen Statement()
		{
			Screen s = new Screen("ACAAP21");
			PickBank(s);
			s.Get<EFComboBox>("efComboBox1").Text = Perd;
			return s;
		}

		// Adds one statement line through F3 (the row the add opens); returns the message.
		private static string AddLine(Screen s, string day, string debit, string credit, string seq = "")
		{
			s.Form.PressKey(3);
			int r = s.Grid.Rows.Count - 1;
			s.Grid[r, "bank_date"] = Perd + day;
			s.Grid[r, "add_desc"] = "货款";
			s.Grid[r, "debit_amt"] = debit;
			s.Grid[r, "credit_amt"] = credit;
			s.Grid[r, "bank_check_seq_no"] = seq;
			s.Form.Confirm();
			return s.Msg;
		}

		private static void AddLines(params string[] dayDebitCredit)
		{
			using (Screen s = Statement())
				for (int i = 0; i < dayDebitCredit.Length; i += 3)
					Assert.StartsWith("新增成功！", AddLine(s, dayDebitCredit[i], dayDebitCredit[i + 1], dayDebitCredit[i + 2]));
		}

		[Fact]
		public void StatementLinesAreNumberedAndATakenNumberIsRefused()
		{
			AddBalance("1000");
			using (Screen s = Statement())
			{
				Assert.Equal("新增成功！ 重新查询成功,总行数为1！", AddLine(s, "05", "0", "500"));
				Assert.Equal("新增成功！ 重新查询成功,总行数为2！", AddLine(s, "06", "300", ""));
				Assert.Equal("1", s.Grid[1, "bank_check_seq_no"]);
				Assert.Equal("2", s.Grid[2, "bank_check_seq_no"]);
				Assert.Equal("0", s.Grid[2, "credit_amt"]);
				Assert.Equal("新增失败！违反唯一性原则！", AddLine(s, "07", "10", "0", "2"));
			}
		}

		[Fact]
		public void StatementLineChangedAndDeleted()
		{
			AddBalance("1000");
			AddLines("05", "0", "500", "06", "300", "0");
			using (Screen s = Statement())
			{
				s.Form.PressKey(2);
				s.OnRows(4, new[] { 2 }, g => g[2, "debit_amt"] = "350");
				Assert.Equal("修改成功！ 重新查询成功,总行数为2！", s.Msg);
				Assert.Equal("350", s.Grid[2, "debit_amt"]);
				s.OnRows(5, new[] { 1 });
				Assert.Equal("删除成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("06", s.Grid[1, "bank_date"].ToString().Substring(6));
			}
		}

		// A line starts on today (yyyyMMdd); an empty date passes, and the lines after it are
		// still checked: Enter on the last line adds one with the date above.
		[Fact]
		public void EveryTickedLinesDateIsChecked()
		{
			AddBalance("1000");
			using (Screen s = Statement())
			{
				s.Form.PressKey(3);
				Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), s.Grid[1, "bank_date"]);
				s.Grid[1, "bank_date"] = "";
				s.Grid.Select(1, s.Grid.Cols["bank_check_seq_no"].Index);
				s.Handle("efGrid1_KeyPress", s.Grid, new KeyPressEventArgs((char)13));
				s.Grid[2, "bank_date"] = Perd + "1";
				s.Form.Confirm();
				Assert.Equal("年月格式不对，请修正！", s.Msg);
			}
		}

		[Fact]
		public void StatementWithoutBalancesSendsTheUserToTheBalanceScreen()
		{
			using (Screen s = Statement())
			{
				string seen = null;
				Screen.OnNextDialog(f => { seen = f.Text; f.DialogResult = DialogResult.OK; });
				s.Form.PressKey(3);
				Assert.NotNull(seen);
				FormACAAP22 balances = Application.OpenForms.OfType<FormACAAP22>().Last();
				Assert.Equal(Perd, ((Control)balances.GetType().GetField("efTextBox3", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(balances)).Text);
				balances.Close();
				Assert.Equal(1, s.Grid.Rows.Count);
			}
		}

		// 显示余额: the opening balance carried through the ticked lines, wherever they are.
		[Fact]
		public void RunningBalanceCoversEveryTickedLine()
		{
			AddBalance("1000");
			AddLines("01", "0", "500", "02", "300", "0", "03", "0", "100");
			using (Screen s = Statement())
			{
				s.Form.PressKey(2);
				Assert.Equal("1000", s.Get<EFTextBox>("efTextBox1").Text);
				s.Grid[1, "check_option"] = true;
				s.Grid[3, "check_option"] = true;
				s.Handle("efButtonXP1_Click", null);
				Assert.Equal(1500.0, Convert.ToDouble(s.Grid[1, "bank_balance"]));
				Assert.Equal(1600.0, Convert.ToDouble(s.Grid[3, "bank_balance"]));
			}
		}

		// ---- Vouchers (ACAAP11's, stored through the service it saves with) and ACAAP23 单位日记帐

		// Stores a voucher dated on day of the period: lines (account, 借 1 / 贷 2, amount, 户号,
		// currency, foreign amount) each; posted unless told otherwise. Posting is the posting
		// screens' work: the test marks it posted by a direct UPDATE (VouchersTests.MarkPosted).
		private static string Voucher(string day, bool posted, params string[] lines)
		{
			EIInfo ei = new EIInfo();
			foreach (var v in new[] { new[] { "company_code", "A1" }, new[] { "account_perd", Perd }, new[] { "voucher_no", " " }, new[] { "voucher_type_code", "10" },
				new[] { "voucher_date", Perd + day }, new[] { "system_id", "ACAA" }, new[] { "proce_code", "ACAAP11" }, new[] { "create_by", "admin" } })
			{
				ei.SetColName(ei.blk_info[0].col + 1, v[0]);
				ei.SetColVal(1, v[0], v[1]);
			}
			ei.AddNewBlock();
			for (int i = 0, r = 1; i < lines.Length; i += 6, r++)
			{
				ei.SetColVal(2, r, "check_option", "True");
				ei.SetColVal(2, r, "account_title_code", lines[i]);
				ei.SetColVal(2, r, "debit_credit", lines[i + 1]);
				ei.SetColVal(2, r, "rmb_amt", lines[i + 2]);
				ei.SetColVal(2, r, "add_desc", "货款");
				ei.SetColVal(2, r, "id_code", lines[i + 3]);
				ei.SetColVal(2, r, "currency_kind", lines[i + 4]);
				ei.SetColVal(2, r, "foreign_amt", lines[i + 5]);
			}
			EIInfo reply = EITuxedo.CallService("acaap11_ins", ei);
			Assert.Equal(0, reply.sys_info.flag);
			string no = reply.GetColVal(1, 1, "voucher_no");
			if (posted) VouchersTests.MarkPosted(no);
			return no;
		}

		// Money in (bank debit on 1002) or out, on bank account 6222001.
		private static string BankVoucher(string day, bool moneyIn, string amount, bool posted = true)
		{
			return Voucher(day, posted, "1002", moneyIn ? "1" : "2", amount, "6222001", "11", "", "2001", moneyIn ? "2" : "1", amount, "", "11", "");
		}

		private static string ImportJournal(string bank = null)
		{
			using (Screen s = new Screen("ACAAP23"))
			{
				if (bank == null) PickBank(s);
				else
				{
					Screen.PickNext(2);
					s.Handle("efComboBox2_EFDropDownEvent", s.Get<EFComboBox>("efCB_BACK_ACCOUNT_CODE"));
				}
				s.Get<EFLabelText>("efLT_CHECK_ACCOUNT_PERIOD").EFEnterText = Perd;
				s.Form.PressKey(3);
				s.Form.PressKey(2);
				return s.Msg + "|" + string.Join(",", Enumerable.Range(1, s.Grid.Rows.Count - 1).Select(r => s.Grid[r, "voucher_no"] + ":" + s.Grid[r, "debit_amt"] + "/" + s.Grid[r, "credit_amt"]));
			}
		}

		[Fact]
		public void JournalImportTakesThePostedBankLinesOnce()
		{
			BankVoucher("05", true, "500");
			string b = BankVoucher("10", false, "300", false);
			BankVoucher("12", false, "300");
			Voucher("13", true, "1002", "1", "50", "6229999", "11", "", "2001", "2", "50", "", "11", "");
			Assert.Equal("查询成功,总行数为2！|10000001:500/0,10000003:0/300", ImportJournal());
			VouchersTests.MarkPosted(b);
			Assert.Equal("查询成功,总行数为3！|10000001:500/0,10000002:0/300,10000003:0/300", ImportJournal());
		}

		// ACAAP23 asks for the journal as booked: local amounts also on a foreign-currency account.
		[Fact]
		public void JournalOfAForeignCurrencyAccountShowsLocalAmounts()
		{
			PickListTests.AddBankAccount("B02", "6222002", "12");
			Voucher("05", true, "1002", "1", "700", "6222002", "12", "100", "2001", "2", "700", "", "11", "");
			Assert.Equal("查询成功,总行数为1！|10000001:700/0", ImportJournal("B02"));
		}

		// ---- ACAAP24 银行对帐

		private static Screen Reconcile()
		{
			Screen s = new Screen("ACAAP24");
			PickBank(s);
			return s;
		}

		private static EFGrid Company(Screen s) { return s.Get<EFGrid>("efGrid2"); }

		private static string Flags(EFGrid g)
		{
			return string.Join(",", Enumerable.Range(1, g.Rows.Count - 1).Select(r => g[r, "check_account_flag"] + g[r, "check_account_seq"].ToString().Trim()));
		}

		// Bank: in 500 on the 5th, out 300 on the 10th, in 80 on the 20th; company the same, the
		// 80 booked on the 25th.
		private static void Matchable()
		{
			AddBalance("1000");
			AddLines("05", "0", "500", "10", "300", "0", "20", "0", "80");
			BankVoucher("05", true, "500");
			BankVoucher("10", false, "300");
			BankVoucher("25", true, "80");
			ImportJournal();
		}

		// The screen starts on 按原币对帐; an RMB account is matched by acaa31_auto_prc (its lines
		// have no original-currency amounts), pairs at most 差异天数 (1) days apart.
		[Fact]
		public void AutomaticMatchOfAnRmbAccountPairsEqualAmountsWithinTheDayGap()
		{
			Matchable();
			using (Screen s = Reconcile())
			{
				s.Form.PressKey(2);
				Assert.Equal("查询成功,银行未对帐记录数为3,单位未对帐记录数为3!", s.Msg);
				s.Get<EFTextBox>("efTextBox1").Text = "";
				s.Form.PressKey(3);
				Assert.Equal("银行日期与凭证日期的差异不能超过30天，请更正差异天数!", s.Msg);
				s.Get<EFTextBox>("efTextBox1").Text = "1";
				s.Form.PressKey(3);
				Assert.Equal("银行自动对帐成功！", s.Msg);
				Assert.Equal("Y1,Y2,N", Flags(s.Grid));
				Assert.Equal("Y1,Y2,N", Flags(Company(s)));
				s.Get<EFComboBox>("efComboBox1").Text = "未对帐";
				s.Form.PressKey(2);
				Assert.Equal("查询成功,银行未对帐记录数为1,单位未对帐记录数为1!", s.Msg);
			}
		}

		[Fact]
		public void ManualMatchNeedsEqualAmounts()
		{
			Matchable();
			using (Screen s = Reconcile())
			{
				s.Form.PressKey(2);
				s.Form.PressKey(4);
				s.Grid[3, "check_option"] = true;
				Company(s)[2, "check_option"] = true;
				s.Form.Confirm();
				Assert.StartsWith("银行手工对帐失败！金额不符", s.Msg);
				s.Form.PressKey(4);
				s.Grid[3, "check_option"] = true;
				Company(s)[3, "check_option"] = true;
				s.Form.Confirm();
				Assert.Equal("银行手工对帐成功", s.Msg);
				Assert.Equal("N,N,Y1", Flags(s.Grid));
				Assert.Equal("N,N,Y1", Flags(Company(s)));
			}
		}

		// A receipt and its reversal on the company side match each other (S), not unequal ones.
		[Fact]
		public void CompanyLinesThatOffsetEachOtherMatchAlone()
		{
			AddBalance("1000");
			AddLines("05", "0", "500");
			BankVoucher("05", true, "200");
			BankVoucher("06", true, "-200");
			BankVoucher("07", true, "90", false);
			BankVoucher("07", true, "90");
			ImportJournal();
			using (Screen s = Reconcile())
			{
				s.Form.PressKey(2);
				s.Form.PressKey(4);
				Company(s)[1, "check_option"] = true;
				Company(s)[3, "check_option"] = true;
				s.Form.Confirm();
				Assert.Equal("银行手工对帐失败！所选单位记录借贷金额不相等，不能对帐", s.Msg);
				s.Form.PressKey(4);
				Company(s)[1, "check_option"] = true;
				Company(s)[2, "check_option"] = true;
				s.Form.Confirm();
				Assert.Equal("银行手工对帐成功", s.Msg);
				Assert.Equal("S1,S1,N", Flags(Company(s)));
			}
		}

		[Fact]
		public void CancellingOneMatchByOneRowAndTwoByTheirCompanyRows()
		{
			Matchable();
			using (Screen s = Reconcile())
			{
				s.Form.PressKey(2);
				s.Form.PressKey(3);
				s.Form.PressKey(6);
				s.Grid[2, "check_option"] = true;
				s.Grid.Select(1, 1);
				s.Form.Confirm();
				Assert.Equal("银行取消对帐成功", s.Msg);
				Assert.Equal("Y1,N,N", Flags(s.Grid));
				Assert.Equal("Y1,N,N", Flags(Company(s)));

				s.Form.PressKey(4);
				s.Grid[2, "check_option"] = true;
				Company(s)[2, "check_option"] = true;
				s.Form.Confirm();
				s.Form.PressKey(6);
				Company(s)[1, "check_option"] = true;
				Company(s)[2, "check_option"] = true;
				s.Form.Confirm();
				Assert.Equal("取消对帐成功", s.Msg);
				Assert.Equal("N,N,N", Flags(s.Grid));
				Assert.Equal("N,N,N", Flags(Company(s)));
			}
		}

		[Fact]
		public void ResetClearsEveryMatchOfTheAccountAndPeriod()
		{
			Matchable();
			using (Screen s = Reconcile())
			{
				s.Form.PressKey(3);
				s.Form.PressKey(5);
				Assert.Equal("银行对帐重置成功", s.Msg);
				Assert.Equal("N,N,N", Flags(s.Grid));
				Assert.Equal("N,N,N", Flags(Company(s)));
			}
		}

		// FormACEXCEL (not in the build: it needs namespace MM) asks before importing a sheet whether
		// the account's statement of that date is in already; the cells come with a trailing space.
		[Fact]
		public void ExcelImportCheckFindsAStatementOfTheSameDate()
		{
			AddBalance("1000");
			AddLines("05", "0", "500");
			Func<string, string, EIInfo> check = (account, day) =>
			{
				EIInfo ei = new EIInfo();
				ei.SetColName(1, "company_cname");
				ei.SetColName(2, "bank_account");
				ei.SetColName(3, "bank_date");
				ei.SetColVal(1, "company_cname", "总公司 ");
				ei.SetColVal(1, "bank_account", account + " ");
				ei.SetColVal(1, "bank_date", Perd + day + " ");
				return EITuxedo.CallService("acaa31_check", ei);
			};
			Assert.Equal(1, check("6222001", "05").sys_info.flag);
			Assert.Equal(0, check("6222001", "06").sys_info.flag);
			Assert.Equal(-1, check("6220000", "06").sys_info.flag);
		}

		// ---- Payroll: ACAAP51 付工资, ACAAP52 付津贴, ACAAP62 薪酬费用表, ACAAP63

		// A ledger with its period, voucher type, accounts, two departments of one responsibility
		// centre (ACAAM27's table, stored the way it stores it) and an RMB bank account.
		private static void PayrollLedger(string ledger, string withoutAccount = null)
		{
			MaintenanceTests.AddLedger(ledger, "钢厂" + ledger);
			VouchersTests.Call("acaam8_ins", "check_option", "True", "company_code", ledger, "account_perd", Perd, "account_year", Perd.Substring(0, 4),
				"acc_perd_sta_date", Perd + "01", "acc_perd_end_date", Perd + "25", "account_perd_status", "O");
			VouchersTests.Call("acaam9_ins", "check_option", "True", "company_code", ledger, "voucher_type_code", "10", "voucher_type_desc", "记帐凭证");
			AddAccounts(ledger, withoutAccount);
			foreach (string dept in new[] { "D1", "D2" })
				VouchersTests.Call("acaad1_ins", "check_option", "True", "company_code", ledger, "dept_c", dept, "dept_name", "车间" + dept, "resp_code", "R1", "resp_name", "炼钢");
		}

		// HR rows (from the HR system, no screen here): stored by direct SQL.
		private static void Salaries(string table, string party)
		{
			foreach (string dept in new[] { "D1", "D2" })
				Sql("insert into " + table + " (party_by, dept_c, record_date, ought_pay, ACTUAL_PAY, DORM_FEE, TAX, union_fee) values ('" + party + "', '" + dept + "', '" + Perd + "', 1000, 880, 50, 60, 10)");
		}

		private static void Allowances(string party, string regim)
		{
			foreach (string dept in new[] { "D1", "D2" })
				Sql("insert into hr_fa_sal_ought_pay4 (party_by, dept_c, record_date, regim_c, salary_4jt) values ('" + party + "', '" + dept + "', '" + Perd + "', '" + regim + "', 150)");
		}

		private static Screen Payroll(string form, string ledger)
		{
			Screen s = new Screen(form);
			s.Get<EFComboBox>("efComboBox1").Text = ledger;
			s.Get<EFComboBox>("efComboBox4").Text = Perd;
			s.Get<EFComboBox>("efComboBox3").Text = "B01";
			s.Get<EFTextBox>("efTextBox3").Text = "6222001";
			s.Get<EFTextBox>("efTextBox4").Text = "工商银行";
			return s;
		}

		private static string Lines(EFGrid g)
		{
			return string.Join(";", Enumerable.Range(1, g.Rows.Count - 1).Select(r => g[r, "account_title_code"] + "," + g[r, "resp_code"].ToString().Trim() + ","
				+ g[r, "id_code"].ToString().Trim() + "," + g[r, "debit_credit"] + "," + g[r, "rmb_amt"]));
		}

		private const string SalaryLines = "2151,R1,,1,2000;1002,,6222001,2,1760;2181,,,2,100;2171,,,2,120;2181,,,2,20";

		// Each payroll job: the form, its key, the ledger it is for, the HR rows it pays, and the
		// voucher lines it previews and posts.
		[Theory]
		[InlineData("ACAAP51", 3, "SS", "hr_fa_sal_ought_pay1", null, SalaryLines)]
		[InlineData("ACAAP51", 4, "SS", "hr_fa_sal_ought_pay2", null, SalaryLines)]
		[InlineData("ACAAP51", 5, "A2", "hr_fa_sal_ought_pay1", null, SalaryLines)]
		[InlineData("ACAAP51", 6, "A2", "hr_fa_sal_ought_pay2", null, SalaryLines)]
		[InlineData("ACAAP51", 9, "WS", "hr_fa_sal_ought_pay3", null, SalaryLines)]
		[InlineData("ACAAP52", 3, "SS", null, "1", "2151,R1,,1,300;1002,,6222001,2,300")]
		[InlineData("ACAAP52", 4, "SS", null, "2", "2151,R1,,1,300;1002,,6222001,2,300")]
		[InlineData("ACAAP52", 5, "A2", null, "1", "2151,R1,,1,300;1002,,6222001,2,300")]
		[InlineData("ACAAP52", 6, "A2", null, "2", "2151,R1,,1,300;1002,,6222001,2,300")]
		[InlineData("ACAAP52", 9, "WS", null, "4", "2151,R1,,1,300;1002,,6222001,2,300")]
		public void PayrollVoucherPreviewedThenPosted(string form, int key, string ledger, string table, string regim, string lines)
		{
			PayrollLedger(ledger);
			if (table != null) Salaries(table, ledger);
			else Allowances(regim == "4" ? "WX" : ledger, regim);
			if (regim != null) Allowances(ledger, regim == "1" ? "2" : "1");
			using (Screen s = Payroll(form, ledger))
			{
				s.Form.PressKey(key);
				Assert.Equal("凭证预览成功!", s.Msg);
				Assert.Equal(lines, Lines(s.Grid));
				Assert.Equal(" ", s.Grid[1, "voucher_no"]);
				s.Form.Confirm();
				Assert.Equal("凭证抛帐成功!", s.Msg);
				Assert.Equal(lines, Lines(s.Grid));
				Assert.Equal("10000001", s.Grid[1, "voucher_no"]);
			}
		}

		[Fact]
		public void PayrollIsPostedOnceAndShownByAcaap62AndAcaap63()
		{
			PayrollLedger("SS");
			Salaries("hr_fa_sal_ought_pay1", "SS");
			Allowances("SS", "1");
			using (Screen s = Payroll("ACAAP51", "SS"))
			{
				s.Form.PressKey(3);
				s.Form.Confirm();
				s.Form.PressKey(3);
				s.Form.Confirm();
				Assert.Equal("付正式员工工资" + Perd + "已抛帐(凭证号10000001)，不能重复抛帐！", s.Msg);
			}
			using (Screen s = new Screen("ACAAP62"))
			{
				Screen.PickNext(2);
				s.Handle("efCOMPANY_CODE_Q_EFDropDownEvent", s.Get<EFComboBox>("efCOMPANY_CODE_Q"));
				s.Get<EFComboBox>("efACCOUNT_PERD_Q").Text = Perd;
				s.Form.PressKey(2);
				Assert.Equal("2000", s.Grid[3, "e"]);
				Assert.Equal("2000", s.Grid[3, "f"]);
				Assert.Equal("1760", s.Grid[3, "g"]);
				Assert.Equal("300", s.Get<EFGrid>("efGrid4")[3, "e"]);
			}
			using (Screen s = new Screen("ACAAP63"))
			{
				Screen.PickNext(2);
				s.Handle("efCOMPANY_CODE_Q_EFDropDownEvent", s.Get<EFComboBox>("efCOMPANY_CODE_Q"));
				s.Get<EFComboBox>("efACCOUNT_PERD_Q").Text = Perd;
				s.Get<EFTextBox>("efTextBox1").Text = "10000001";
				s.Form.PressKey(2);
				Assert.Equal("查询到5行", s.Msg);
				Assert.Equal("1002", s.Grid[2, "account_title_code"]);
				Assert.Equal("6222001", s.Grid[2, "id_code"]);
			}
		}

		// No HR rows for the period, then a deduction's account missing from the ledger.
		[Fact]
		public void PayrollWithoutHrRowsOrAccountsIsRefused()
		{
			PayrollLedger("SS", "2171");
			using (Screen s = Payroll("ACAAP51", "SS"))
			{
				s.Form.PressKey(3);
				Assert.Equal("没有" + Perd + "期的付正式员工工资数据！", s.Msg);
				s.Form.Cancel();
				Salaries("hr_fa_sal_ought_pay1", "SS");
				s.Form.PressKey(3);
				Assert.Equal("帐套SS没有科目2171，不能生成付正式员工工资凭证！", s.Msg);
			}
		}
	}
}
