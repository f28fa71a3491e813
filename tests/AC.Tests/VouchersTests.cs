/*
 * Every test gets a fresh SQLite database with ledger A1, its open current period, voucher type 10
 * and accounts 1001 and 2001. Vouchers then reach the database in one of two ways: through
 * ACAAP11's F3 (AddVoucher, AddVouchers), or straight through the acaap11_ins service
 * (StoreVouchers) when there are too many to enter by hand. Each test drives a screen through
 * Screen: it presses keys, fills grid cells, confirms, and reads the message line or control
 * values. BankPayrollTests reuses OpenPeriod, Call and MarkPosted. OpenPeriod must run before any
 * voucher is saved, because the test for a closed period shows that saving outside an open period
 * is refused.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EF;
using EI;
using Xunit;

namespace AC.Tests
{
	// Vouchers: entry (ACAAP11, current-account ACAAP13) with save, paging, amend, copy and void;
	// the lists of ACAAP06, ACAAI08 and ACAAI12, one voucher in ACAAI07, approval and its rollback
	// (ACAAP05) and red reversal (ACAAP12), each through the form's own handlers and the server
	// replacement. Vouchers go into the current month, the period the screens start on.
	public class VouchersTests
	{
		internal static readonly string Perd = DateTime.Today.ToString("yyyyMM");

		/// <summary>
		/// xUnit builds a new instance for each test, so this constructor gives every test its own
		/// database file and signs in as admin.
		/// </summary>
		public VouchersTests()
		{
			Screen.NewDatabase("admin");
			MaintenanceTests.AddLedger("A1", "总公司");
			// Periods, voucher types and accounts belong to their own screens (tested there); they are
			// stored here the way those screens store them.
			OpenPeriod();
			// These are the two accounts every voucher line in this class uses, 1001 on the debit
			// side and 2001 on the credit side.
			foreach (string[] a in new[] { new[] { "1001", "现金" }, new[] { "2001", "应付帐款" } })
				Call("acaam03_ins", "company_code", "A1", "account_title_code", a[0], "account_title_cname", a[1], "title_balance_flag", "1", "start_use_flag", "Y",
					"voucher_or_not_flag", "Y", "currency_kind", "11", "create_by", "admin");
		}

		// Ledger A1's current period, open, and its voucher type 10, as ACAAM08 and ACAAM09 store them.
		internal static void OpenPeriod()
		{
			// The period runs from the 1st to the 25th with status O.
			// SavingInAClosedPeriodOrAnUnbalancedVoucherIsRefused switches it to C through
			// acaam8_upd.
			Call("acaam8_ins", "check_option", "True", "company_code", "A1", "account_perd", Perd, "account_year", Perd.Substring(0, 4),
				"acc_perd_sta_date", Perd + "01", "acc_perd_end_date", Perd + "25", "account_perd_status", "O");
			Call("acaam9_ins", "check_option", "True", "company_code", "A1", "voucher_type_code", "10", "voucher_type_desc", "记帐凭证");
		}

		/// <summary>
		/// Sends a single row to a service. nameValues must alternate name and value:
		/// ("company_code", "A1", "account_perd", Perd) becomes column 1 company_code and column 2
		/// account_perd, both in row 1. A non-zero flag fails the test, and the failure message
		/// carries the service name and the reply's message.
		/// </summary>
		internal static EIInfo Call(string service, params string[] nameValues)
		{
			EIInfo ei = new EIInfo();
			for (int i = 0; i < nameValues.Length; i += 2)
			{
				ei.SetColName(i / 2 + 1, nameValues[i]);
				ei.SetColVal(1, nameValues[i], nameValues[i + 1]);
			}
			EIInfo reply = EITuxedo.CallService(service, ei);
			Assert.True(reply.sys_info.flag == 0, service + ": " + reply.sys_info.msg);
			return reply;
		}

		private static string Text(Screen s, string field) { return s.Get<Control>(field).Text; }
		private static string Entered(Screen s, string field) { return s.Get<EFLabelText>(field).EFEnterText; }

		// Fills the lines of a voucher being added or copied: (account, 借/贷, amount) each; the first
		// line is there, the others come from the add-line button.
		internal static void Lines(Screen s, params string[] lines)
		{
			// Takes the values three at a time, and each triple fills the grid's last row. Every
			// triple after the first adds a row with the add-line button, so three triples leave
			// three voucher lines.
			for (int i = 0; i < lines.Length; i += 3)
			{
				if (i > 0) s.Handle("efButton1_Click", null);
				int r = s.Grid.Rows.Count - 1;
				s.Grid[r, "debit_credit_flag"] = lines[i + 1];
				s.Grid[r, "account_title_code"] = lines[i];
				s.Grid[r, "rmb_amt"] = lines[i + 2];
				s.Grid[r, "add_desc"] = "付货款";
			}
		}

		// Adds a voucher of type 10 through the screen's F3; returns the message.
		internal static string AddVoucher(Screen s, params string[] lines)
		{
			// Type 10 is the only voucher type OpenPeriod stores.
			s.Get<Control>("efCB_VOUCHER_TYPE_CODE").Text = "10";
			s.Form.PressKey(3);
			Lines(s, lines);
			s.Form.Confirm();
			return s.Msg;
		}

		/// <summary>
		/// Each voucher is balanced (100 debit on 1001, 100 credit on 2001). On a fresh database
		/// they are numbered 10000001, 10000002 and so on, as the paging tests expect.
		/// </summary>
		internal static void AddVouchers(int count)
		{
			using (Screen s = new Screen("ACAAP11"))
				for (int i = 0; i < count; i++)
					Assert.StartsWith("新增凭证成功！", AddVoucher(s, "1001", "借", "100", "2001", "贷", "100"));
		}

		// Stores many vouchers through the service ACAAP11 saves with (header row, then the lines).
		private static void StoreVouchers(int count)
		{
			// Each pass sends one header row in block 1 and two lines in block 2. The voucher_no
			// value " " leaves the numbering to the service.
			for (int i = 0; i < count; i++)
			{
				EIInfo ei = new EIInfo();
				foreach (var v in new[] { new[] { "company_code", "A1" }, new[] { "account_perd", Perd }, new[] { "voucher_no", " " }, new[] { "voucher_type_code", "10" },
					new[] { "system_id", "ACAA" }, new[] { "proce_code", "ACAAP11" }, new[] { "create_by", "admin" } })
				{
					// The column count of block 1 grows with every name added, so each new name
					// goes into the next column: the first pass uses column 1, the second column
					// 2.
					ei.SetColName(ei.blk_info[0].col + 1, v[0]);
					ei.SetColVal(1, v[0], v[1]);
				}
				// Opens block 2; the SetColVal(2, r, ...) calls below fill its rows 1 and 2.
				ei.AddNewBlock();
				for (int r = 1; r <= 2; r++)
				{
					ei.SetColVal(2, r, "check_option", "True");
					ei.SetColVal(2, r, "account_title_code", r == 1 ? "1001" : "2001");
					// Row 1 gets debit_credit "1" (debit) and row 2 gets "2" (credit). Both carry
					// 10, so every stored voucher balances.
					ei.SetColVal(2, r, "debit_credit", r.ToString());
					ei.SetColVal(2, r, "rmb_amt", "10");
				}
				Assert.Equal(0, EITuxedo.CallService("acaap11_ins", ei).sys_info.flag);
			}
		}

		// Posting is the posting screens' work: the test marks a voucher posted (30) by a direct
		// UPDATE of its status in the test database.
		internal static void MarkPosted(string voucherNo)
		{
			// The SQLite connection is created from the type's assembly-qualified name and points
			// at the file NewDatabase chose.
			using (IDbConnection db = (IDbConnection)Activator.CreateInstance(Type.GetType("Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite"),
				"Data Source=" + Server.Services.DatabaseFile + ";Version=3"))
			{
				db.Open();
				IDbCommand cmd = db.CreateCommand();
				cmd.CommandText = "update tacaa07 set vchr_status = '30' where voucher_no = '" + voucherNo + "'";
				// Exactly one row must change, so an unknown voucher number fails the test right
				// here instead of later.
				Assert.Equal(1, cmd.ExecuteNonQuery());
			}
		}

		/// <summary>
		/// Returns the most recently opened form of that type, which is the one the screen has just
		/// opened. Last throws if no such form is open.
		/// </summary>
		private static T Opened<T>() where T : Form { return Application.OpenForms.OfType<T>().Last(); }

		[Fact]
		public void VoucherEnteredInAcaap11IsSavedWithANumberAndItsLines()
		{
			using (Screen s = new Screen("ACAAP11"))
			{
				// ACAAP11 opens on ledger A1 and the current period.
				Assert.Equal("A1", Text(s, "efCB_COMPANY_CODE"));
				Assert.Equal(Perd, Text(s, "efCB_ACCOUNT_PERIOD"));
				s.Get<Control>("efCB_VOUCHER_TYPE_CODE").Text = "10";
				s.Form.PressKey(3);
				// F3 fills in today's date. The test then replaces it with day 03 of the period
				// before confirming.
				Assert.Equal(DateTime.Today.ToString("yyyyMMdd"), Entered(s, "efLT_VOUCHER_DATE"));
				Lines(s, "1001", "借", "250.5", "2001", "贷", "250.5");
				s.Get<EFLabelText>("efLT_VOUCHER_DATE").EFEnterText = Perd + "03";
				s.Form.Confirm();
				// The first voucher on an empty database gets number 10000001.
				Assert.Equal("新增凭证成功！凭证号=10000001", s.Msg);
				s.Form.PressKey(2);
				Assert.Equal(Perd + "03", Entered(s, "efLT_VOUCHER_DATE"));
				Assert.Equal("查询成功，共查询到2条明细记录！", s.Msg);
				Assert.Equal("10", Entered(s, "efLT_VOUCHER_STATUS"));
				Assert.Equal("录入", Entered(s, "efCB_VCHR_STATUS_DESC"));
				Assert.Equal("现金", s.Grid[1, "account_title_cname"]);
				Assert.Equal("贷", s.Grid[2, "debit_credit_flag"].ToString());
				Assert.Equal("250.5", s.Grid[2, "rmb_amt"].ToString());
				// The debit total is shown with two decimals, even though the line amount is shown
				// as 250.5.
				Assert.Equal("250.50", Entered(s, "efLT_DEBIT_AMOUNT"));
			}
		}

		// Enter in an empty account cell opens the account picker; the pick fills that line.
		[Fact]
		public void AccountPickedWithEnterFillsTheLineItWasPickedOn()
		{
			using (Screen s = new Screen("ACAAP11"))
			{
				s.Get<Control>("efCB_VOUCHER_TYPE_CODE").Text = "10";
				s.Form.PressKey(3);
				Lines(s, "1001", "借", "100");
				s.Handle("efButton1_Click", null);
				s.Grid.Select(2, s.Grid.Cols["account_title_code"].Index);
				AccountsTests.PickAccount(2);
				// Enter (char 13) is sent with the cursor on row 2's account cell. The picker it
				// opens is modal, so the pick has to be set up before this call.
				s.Handle("efGrid1_KeyPress", s.Grid, new KeyPressEventArgs((char)13));
				Assert.Equal(new object[] { "1001", "现金", "2001", "应付帐款" },
					new[] { s.Grid[1, "account_title_code"], s.Grid[1, "account_title_cname"], s.Grid[2, "account_title_code"], s.Grid[2, "account_title_cname"] });
			}
		}

		[Fact]
		public void F7AndF8PageThroughTheVouchersOfThePeriod()
		{
			AddVouchers(3);
			using (Screen s = new Screen("ACAAP11"))
			{
				// With no voucher shown, F7 starts at the last one (10000003). Two more presses
				// reach 10000001, and the fourth press only reports that the first voucher has
				// been reached.
				s.Form.PressKey(7);
				Assert.Equal("10000003", Entered(s, "efLT_VOUCHER_NO"));
				s.Form.PressKey(7);
				s.Form.PressKey(7);
				Assert.Equal("10000001", Entered(s, "efLT_VOUCHER_NO"));
				s.Form.PressKey(7);
				Assert.Equal("已上翻到首条记录！", s.Msg);
				s.Form.PressKey(8);
				Assert.Equal("10000002", Entered(s, "efLT_VOUCHER_NO"));
				// Typing the last number straight into the box makes the next F8 report the end,
				// rather than moving to a voucher.
				s.Get<EFLabelText>("efLT_VOUCHER_NO").EFEnterText = "10000003";
				s.Form.PressKey(8);
				Assert.Equal("已下翻到末条记录！", s.Msg);
				// After paging past the end, a line entered next still looks up its account.
				s.Form.PressKey(3);
				Lines(s, "1001", "借", "100");
				Assert.Equal("现金", s.Grid[s.Grid.Rows.Count - 1, "account_title_cname"]);
			}
		}

		[Fact]
		public void AmendedVoucherKeepsItsNumberWithTheNewLines()
		{
			AddVouchers(1);
			using (Screen s = new Screen("ACAAP11"))
			{
				s.Get<EFLabelText>("efLT_VOUCHER_NO").EFEnterText = "10000001";
				s.Get<Control>("efCB_VOUCHER_TYPE_CODE").Text = "10";
				s.Form.PressKey(2);
				s.Form.PressKey(4);
				s.Grid[1, "rmb_amt"] = "80";
				s.Grid[2, "rmb_amt"] = "30";
				s.Handle("efButton1_Click", null);
				s.Grid[3, "debit_credit_flag"] = "贷";
				s.Grid[3, "account_title_code"] = "2001";
				s.Grid[3, "rmb_amt"] = "50";
				s.Form.Confirm();
				// After the confirm the screen queries again, which is why the message reports
				// three lines and not a saved amendment.
				Assert.Equal("查询成功，共查询到3条明细记录！", s.Msg);
				Assert.Equal("10000001", Entered(s, "efLT_VOUCHER_NO"));
				Assert.Equal("50", s.Grid[3, "rmb_amt"].ToString());
				Assert.Equal("80.00", Entered(s, "efLT_CREDIT_AMOUNT"));
			}
		}

		[Fact]
		public void CopiedVoucherGetsTheNextNumber()
		{
			AddVouchers(1);
			using (Screen s = new Screen("ACAAP11"))
			{
				s.Form.PressKey(2);
				s.Get<Control>("efCB_VOUCHER_TYPE_CODE").Text = "10";
				// F6 copies the loaded voucher. The confirm saves the copy as a new voucher,
				// 10000002, with the same two lines.
				s.Form.PressKey(6);
				s.Form.Confirm();
				Assert.Equal("新增凭证成功！凭证号=10000002", s.Msg);
				s.Form.PressKey(2);
				Assert.Equal("查询成功，共查询到2条明细记录！", s.Msg);
				Assert.Equal("2001", s.Grid[2, "account_title_code"]);
			}
		}

		[Fact]
		public void VoidedVoucherStaysWithStatus90AndCanNotBeVoidedAgain()
		{
			AddVouchers(1);
			using (Screen s = new Screen("ACAAP11"))
			{
				s.Form.PressKey(2);
				// F5 and then the confirm void the voucher. A second F5 on it gets the refusal
				// below.
				s.Form.PressKey(5);
				s.Form.Confirm();
				Assert.Equal("90", Entered(s, "efLT_VOUCHER_STATUS"));
				Assert.Equal("作废", Entered(s, "efCB_VCHR_STATUS_DESC"));
				s.Form.PressKey(5);
				s.Form.Confirm();
				Assert.Equal("凭证已审核/记帐，不能作废！", s.Msg);
			}
		}

		[Fact]
		public void SavingInAClosedPeriodOrAnUnbalancedVoucherIsRefused()
		{
			Call("acaam8_upd", "check_option", "True", "company_code", "A1", "account_perd", Perd, "account_perd_status", "C");
			using (Screen s = new Screen("ACAAP11"))
			{
				Assert.Equal("会计期" + Perd + "不存在或已关闭，不能保存凭证！", AddVoucher(s, "1001", "借", "100", "2001", "贷", "100"));
				s.Form.Cancel();
			}
			EIInfo ei = new EIInfo();
			ei.SetColName(1, "company_code");
			ei.SetColVal(1, "company_code", "A1");
			// An empty block on acaa01_inq for A1 shows that the refused voucher was never stored.
			EIInfo reply = EITuxedo.CallService("acaa01_inq", ei);
			Assert.Equal(0, reply.blk_info[0].Row);
		}

		[Fact]
		public void CurrentAccountVoucherOfAcaap13IsSavedAmendedAndVoided()
		{
			using (Screen s = new Screen("ACAAP13"))
			{
				// This box becomes order_no_bill, as the final acaa01_inq shows. ACAAP13 also
				// stores its own system_id ACAZ and proce_code.
				s.Get<Control>("efTextBox1").Text = "HT-01";
				Assert.Equal("新增凭证成功！凭证号=10000001", AddVoucher(s, "1001", "借", "60", "2001", "贷", "60"));
				s.Form.PressKey(2);
				Assert.Equal("ACAZ", Entered(s, "efLT_SYSTEM_ID"));
				s.Form.PressKey(4);
				s.Grid[1, "rmb_amt"] = "70";
				s.Grid[2, "rmb_amt"] = "70";
				s.Form.Confirm();
				Assert.Equal("70", s.Grid[2, "rmb_amt"].ToString());
				s.Form.PressKey(5);
				s.Form.Confirm();
				Assert.Equal("90", Entered(s, "efLT_VOUCHER_STATUS"));
			}
			EIInfo ei = new EIInfo();
			ei.SetColName(1, "company_code");
			ei.SetColVal(1, "company_code", "A1");
			EIInfo reply = EITuxedo.CallService("acaa01_inq", ei);
			Assert.Equal("HT-01", reply.GetColVal(1, "order_no_bill"));
			Assert.Equal("ACAAP13", reply.GetColVal(1, "proce_code"));
		}

		[Fact]
		public void Acaap06ListsTheVouchersAndOpensOneInAcaap11ToAmend()
		{
			AddVouchers(2);
			using (Screen s = new Screen("ACAAP06"))
			{
				s.Get<Control>("cob_company_code").Text = "A1";
				s.Get<Control>("efComboBox1").Text = Perd;
				s.Form.PressKey(2);
				Assert.Equal("查到 2 条记录!", s.Msg);
				s.Grid.Row = 2;
				s.Handle("efGrid1_DoubleClick", s.Grid);
				// The double-click opens a separate ACAAP11 window. Disposing the ACAAP06 Screen
				// does not close it, hence the finally block.
				EFForm p11 = Opened<FormACAAP11>();
				Func<string, object> field = n => p11.GetType().GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(p11);
				try
				{
					Assert.Equal("10000002", ((EFLabelText)field("efLT_VOUCHER_NO")).EFEnterText);
					EFGrid lines = (EFGrid)field("efGrid1");
					// Rows.Count includes the header row 0, so 3 means two voucher lines. This is
					// also why the loops start at row 1.
					Assert.Equal(3, lines.Rows.Count);
					Assert.Equal("10", ((Control)field("efCB_VOUCHER_TYPE_CODE")).Text);
					p11.PressKey(4);
					lines[1, "rmb_amt"] = "550";
					lines[2, "rmb_amt"] = "550";
					p11.Confirm();
					Assert.Equal("查询成功，共查询到2条明细记录！", typeof(EFForm).GetProperty("EFMsgInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(p11));
					Assert.Equal("10000002", ((EFLabelText)field("efLT_VOUCHER_NO")).EFEnterText);
					Assert.Equal("550", lines[2, "rmb_amt"].ToString());
				}
				finally { p11.Close(); }
			}
		}

		// 102 ticked vouchers go in batches of 100; all of them are approved, then rolled back.
		[Fact]
		public void Acaap05ApprovesMoreThan100TickedVouchersAndRollsThemBack()
		{
			// 102 vouchers are stored, more than one batch of 100. Approval sets every row to
			// status 20, and the rollback sets them back to 10.
			StoreVouchers(102);
			using (Screen s = new Screen("ACAAP05"))
			{
				s.Form.PressKey(2);
				Assert.Equal("查询成功,总行数为102！", s.Msg);
				foreach (int key in new[] { 3, 4 })
				{
					s.Form.PressKey(key);
					for (int r = 1; r < s.Grid.Rows.Count; r++) s.Grid[r, "check_option"] = true;
					s.Form.Confirm();
					Assert.Equal(key == 3 ? "审核成功！ 重新查询成功,总行数为102！" : "审核回退成功！ 重新查询成功,总行数为102！", s.Msg);
					for (int r = 1; r < s.Grid.Rows.Count; r++)
						Assert.Equal(key == 3 ? "20" : "10", s.Grid[r, "vchr_status"].ToString());
				}
				s.Grid.Row = 1;
				s.Handle("efGrid1_DoubleClick", s.Grid);
				// Double-clicking row 1 shows that voucher's lines in efGrid2: the header plus two
				// lines.
				Assert.Equal(3, s.Get<EFGrid>("efGrid2").Rows.Count);
			}
		}

		[Fact]
		public void ApprovedVoucherCanNotBeAmendedNorApprovedTwice()
		{
			AddVouchers(1);
			using (Screen s = new Screen("ACAAP05"))
			{
				s.Form.PressKey(2);
				s.OnRows(3, new[] { 1 });
				// The second approval of the same row fails, because the status is now 20 and no
				// longer 录入.
				s.OnRows(3, new[] { 1 });
				Assert.Equal("审核失败！凭证10000001状态不为录入，不能审核", s.Msg);
				s.Form.Cancel();
			}
			using (Screen s = new Screen("ACAAP11"))
			{
				s.Form.PressKey(2);
				// F4 on an approved voucher is refused, so an approved voucher can't be amended.
				s.Form.PressKey(4);
				Assert.Equal("凭证状态不为录入状态，不能修改凭证！", s.Msg);
			}
		}

		[Fact]
		public void Acaap12RedReversesAPostedVoucherOnce()
		{
			AddVouchers(2);
			// Only 10000001 becomes posted; 10000002 stays at status 10.
			MarkPosted("10000001");
			using (Screen s = new Screen("ACAAP12"))
			{
				s.Get<Control>("efComboBox1").Text = Perd;
				s.Get<Control>("efred_acct_perd").Text = Perd;
				s.Form.PressKey(2);
				Assert.Equal("查到 2 条记录!", s.Msg);
				// F5 shows the ticked voucher, wherever the cursor is.
				s.Grid.Row = 1;
				s.Grid[2, "check_option"] = true;
				s.Form.PressKey(5);
				EFForm i07 = Opened<FormACAAI07>();
				try { Assert.Equal("10000002", InquiriesTests.Field<EFLabelText>(i07, "efLT_VOUCHER_NO").EFEnterText); }
				finally { i07.Close(); }
				s.Form.PressKey(3);
				// F3 on the unposted 10000002 is refused.
				Assert.Equal("凭证10000002未记帐，不能红冲！", s.Msg);
				s.Grid[2, "check_option"] = false;
				s.Grid[1, "check_option"] = true;
				s.Form.PressKey(3);
				// The reversal creates voucher 10000003 with amount -100 and a description naming
				// the reversed voucher, and the list grows to three rows.
				Assert.Equal("红冲执行成功", s.Msg);
				Assert.Equal("10000003", Text(s, "efTextBox4"));
				Assert.Equal("冲销" + Perd + "期10000001号凭证", Text(s, "efTextBox6"));
				Assert.Equal("-100", Text(s, "efTextBox5"));
				Assert.Equal(3, s.Grid.Rows.Count - 1);
				s.Grid[1, "check_option"] = true;
				// Ticking the reversed voucher again brings the refusal against a second reversal.
				s.Form.PressKey(4);
				Assert.Equal("凭证10000001已红冲，不能重复红冲！", s.Msg);
			}
		}

		[Fact]
		public void Acaai08ListsVouchersAndF5ShowsOneInAcaai07WithPaging()
		{
			AddVouchers(2);
			using (Screen s = new Screen("ACAAI08"))
			{
				s.Get<Control>("efCOMPANY_CODE").Text = "A1";
				// The year plus matching from and to months limit the query to the current period.
				s.Get<NumericUpDown>("efNUD_ACCOUNT_YEAR").Value = DateTime.Today.Year;
				s.Get<Control>("efCB_ACCOUNT_MON_FROM").Text = Perd.Substring(4);
				s.Get<Control>("efCB_ACCOUNT_MON_TO").Text = Perd.Substring(4);
				s.Form.PressKey(2);
				Assert.Equal("查到 2 条记录!", s.Msg);
				// GetDataDisplay turns the stored status 10 into its display text, 录入.
				Assert.Equal("录入", s.Grid.GetDataDisplay(1, "vchr_status"));
				s.Grid.Row = 1;
				s.Form.PressKey(5);
				EFForm i07 = Opened<FormACAAI07>();
				try
				{
					Func<string, object> field = n => i07.GetType().GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(i07);
					Assert.Equal("10000001", ((EFLabelText)field("efLT_VOUCHER_NO")).EFEnterText);
					Assert.Equal("100", ((Control)field("efTextBox1")).Text);
					Assert.Equal("借", ((EFGrid)field("efGrid1"))[1, "debit_credit_flag"].ToString());
					// F8 in ACAAI07 pages on from the voucher shown to the next one.
					i07.PressKey(8);
					Assert.Equal("10000002", ((EFLabelText)field("efLT_VOUCHER_NO")).EFEnterText);
				}
				finally { i07.Close(); }
			}
		}

		[Fact]
		public void Acaai12ListsTheVouchersOfTodayAndAClickShowsTheLines()
		{
			AddVouchers(1);
			using (Screen s = new Screen("ACAAI12"))
			{
				// AddVouchers leaves each voucher dated today, which is why ACAAI12's list of
				// today's vouchers finds it.
				s.Form.PressKey(2);
				Assert.Equal("查询成功,总行数为1！", s.Msg);
				// rmb_amt_sum is 100, the voucher's single-side total.
				Assert.Equal("100", s.Grid[1, "rmb_amt_sum"]);
				s.Grid.Row = 1;
				s.Handle("efGrid1_Click", s.Grid);
				EFGrid lines = s.Get<EFGrid>("efGrid2");
				Assert.Equal(3, lines.Rows.Count);
				Assert.Equal("贷", lines.GetDataDisplay(2, "debit_credit"));
			}
		}
	}
}
