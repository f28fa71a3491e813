/*
 * Drives several accounting maintenance screens end to end. Each test starts from a fresh database
 * with admin signed in and ledger A1, opens one screen, and adds, changes, deletes or filters rows
 * through its function keys. It then asserts the status message and the grid contents that come
 * back. Modal windows opened by a handler, such as message boxes and pick lists, would block the
 * test thread, so Answer and DropDown answer them from a WinForms timer while the modal loop pumps
 * messages. Grid row 1 holds the first record, so Rows.Count is one more than the number of
 * records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EF;
using EI;
using Xunit;

namespace AC.Tests
{
	// Voucher summaries (ACAAM10), bank accounts (ACAAM11), tax rates (ACAAM12), land codes
	// (ACAAM25), departments (ACAAM27), the per-ledger list (ACAAP09) and bank balances (ACAAP22),
	// each through the form's own handlers and the server replacement on a temporary SQLite file.
	public class SummaryBankAndTaxTablesTests
	{
		/// <summary>
		/// Every test gets its own instance, so each one starts from a new database with a single
		/// ledger, A1. The screens pick A1 as their default ledger, as the ledger box of ACAAM10
		/// shows.
		/// </summary>
		public SummaryBankAndTaxTablesTests()
		{
			Screen.NewDatabase("admin");
			MaintenanceTests.AddLedger("A1", "总公司");
		}

		// Runs act and answers the first modal window it opens (a message box or a pick list):
		// a pick list gets row `pick` (from 1) chosen, a message box OK. Returns the window's text
		// (a message box: its caption and message), null when none opened.
		private static string Answer(Action act, int pick = 1)
		{
			// Forms that are already open are remembered, so the tick handler reacts only to a
			// window that appears while act runs.
			HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			string seen = null;
			// This timer ticks on the UI thread. While act is inside a modal ShowDialog loop, that
			// loop keeps pumping messages, so the tick still runs and can close the dialog.
			// Polling every 50 ms also catches dialogs that open late in act.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !before.Contains(x) && x.Modal);
				if (f == null) return;
				// The timer stops before the dialog is closed, so only the first dialog is
				// answered. A second dialog opened by the same act would wait for the user.
				timer.Stop();
				DataGridView list = f.Controls.OfType<DataGridView>().FirstOrDefault();
				// msgbox_text is read by reflection from the dialog's own type. For forms without
				// that private field only the caption is returned; a message box with caption
				// Error yields "Error:" followed by its text, as the duplicate tests expect.
				FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				seen = f.Text + (text != null ? ":" + text.GetValue(f) : "");
				// pick counts from 1, so pick 2 selects index 1 of the list. pick must not exceed
				// the listed rows.
				if (list != null) list.CurrentCell = list[0, pick - 1];
				// Setting DialogResult ends the modal loop, so act can return.
				f.DialogResult = DialogResult.OK;
			};
			timer.Start();
			try { act(); }
			finally { timer.Stop(); timer.Dispose(); }
			// seen stays null when act finished without a modal window opening.
			return seen;
		}

		// The user opens a combo: EF raises its drop-down event once the list would show.
		private static void DropDown(EFComboBox box)
		{
			// OnDropDown is protected, hence the reflection call. Invoking it runs whatever the
			// form has attached to the drop-down event, synchronously, as if the user had opened
			// the list.
			typeof(EFComboBox).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
			// Processes messages queued by the handler before the caller reads the boxes.
			Application.DoEvents();
		}

		// Presses a two-phase key, ticks the rows and lets change make its edits, then confirms.
		// ---- ACAAM10 凭证摘要 ----

		private static void AddSummary(Screen s, string code, string text)
		{
			// Key 3 is the add key, F3 in the test names. The callback fills the new row r; the
			// form itself checks the 4-character code rule, as the next test shows.
			s.AddRow(3, (g, r) => { g[r, "voucher_desc_code"] = code; g[r, "voucher_desc"] = text; });
		}

		[Fact]
		public void SummaryAddedWithF3ComesBackUnderTheLedger()
		{
			using (Screen s = new Screen("ACAAM10"))
			{
				Assert.Equal("A1", s.Get<EFComboBox>("efComboBox1").Text);
				AddSummary(s, "0001", "提现");
				Assert.Equal("新增成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("0001", s.Grid[1, "voucher_desc_code"]);
				Assert.Equal("提现", s.Grid[1, "voucher_desc"]);
				// The new row is stored under the ledger shown in the box, with the signed-in user
				// in update_by.
				Assert.Equal("A1", s.Grid[1, "company_code"]);
				Assert.Equal("admin", s.Grid[1, "update_by"]);
			}
		}

		[Fact]
		public void SummaryWithShortCodeOrDuplicateIsRefusedAndTheAddStaysOpen()
		{
			using (Screen s = new Screen("ACAAM10"))
			{
				AddSummary(s, "0001", "提现");
				// The 3-character code is refused before saving. The add stays in progress, so row
				// 2 can be corrected and confirmed again without pressing F3.
				AddSummary(s, "001", "短码");
				Assert.Equal("摘要代码长度为4位，请修正!", s.Msg);
				s.Grid[2, "voucher_desc_code"] = "0001";
				s.Form.Confirm();
				// Reusing 0001 passes the form's checks but fails when saving. The message is
				// asserted verbatim.
				Assert.Equal("新增失败！违反唯一性原则！币种，会计期，帐套为联合主键！", s.Msg);
				s.Grid[2, "voucher_desc_code"] = "0002";
				s.Form.Confirm();
				Assert.Equal("新增成功！ 重新查询成功,总行数为2！", s.Msg);
			}
		}

		[Fact]
		public void SummaryChangedAndDeletedWithTheTickedRow()
		{
			using (Screen s = new Screen("ACAAM10"))
			{
				AddSummary(s, "0001", "提现");
				AddSummary(s, "0002", "存现");
				// Only row 2 is given to the change key with its edit, and row 1 must keep its
				// text, which shows that only the ticked row is written.
				s.OnRows(4, new[] { 2 }, g => g[2, "voucher_desc"] = "现金存入");
				Assert.Equal("修改成功！ 重新查询成功,总行数为2！", s.Msg);
				Assert.Equal("现金存入", s.Grid[2, "voucher_desc"]);
				Assert.Equal("提现", s.Grid[1, "voucher_desc"]);

				// The requery after the delete renumbers the grid, so the remaining 0002 becomes
				// row 1.
				s.OnRows(5, new[] { 1 });
				Assert.Equal("删除成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("0002", s.Grid[1, "voucher_desc_code"]);
			}
		}

		[Fact]
		public void SummaryPickedFromItsListFiltersTheQuery()
		{
			using (Screen s = new Screen("ACAAM10"))
			{
				AddSummary(s, "0001", "提现");
				AddSummary(s, "0002", "存现");
				// Choosing the second entry of the summary list fills both the code box and its
				// description box. Key 2 then queries with that code as the filter and returns one
				// of the two rows.
				Answer(() => DropDown(s.Get<EFComboBox>("efComboBox2")), 2);
				Assert.Equal("0002", s.Get<EFComboBox>("efComboBox2").Text);
				Assert.Equal("存现", s.Get<EFTextBox>("efTextBox2").Text);
				s.Form.PressKey(2);
				Assert.Equal("查询成功,总行数为1！", s.Msg);
				Assert.Equal("0002", s.Grid[1, "voucher_desc_code"]);
			}
		}

		// ---- ACAAM11 银行帐号 ----

		internal static void AddAccount(Screen s, string code, string account)
		{
			// Every account gets the same bank name and currency RMB. Only the code and the
			// account number differ between calls, and those are what the tests assert on.
			s.AddRow(3, (g, r) => { g[r, "bank_account_code"] = code; g[r, "bank_account"] = account; g[r, "bank_name"] = "工商银行"; g[r, "currency_kind"] = "RMB"; });
		}

		[Fact]
		public void BankAccountAddedWithF3ComesBackWithTheLedger()
		{
			using (Screen s = new Screen("ACAAM11"))
			{
				AddAccount(s, "B01", "6222001");
				Assert.Equal("新增成功!", s.Msg);
				// ACAAM11 reports no row count after an add. Rows.Count 2 means one record.
				// Columns 2 and 9 are read by index, so this assertion depends on the grid's
				// column order.
				Assert.Equal(2, s.Grid.Rows.Count);
				Assert.Equal("A1", s.Grid[1, 2]);
				Assert.Equal("6222001", s.Grid[1, "bank_account"]);
				Assert.Equal("RMB", s.Grid[1, 9]);
			}
		}

		[Fact]
		public void BankAccountTooLongOrDuplicateIsRefusedAndTheAddStaysOpen()
		{
			using (Screen s = new Screen("ACAAM11"))
			{
				AddAccount(s, "B01", "6222001");
				// B123456 has seven characters, one more than the six allowed, so it is refused
				// before saving.
				AddAccount(s, "B123456", "6222002");
				Assert.Equal("银行帐号代码不可大于6位，请修正!", s.Msg);
				s.Grid[2, "bank_account_code"] = "B01";
				// On this screen the duplicate arrives as a message box, not on the status line.
				// Answer returns its caption and text and clicks OK.
				Assert.Equal("Error:违反唯一性约束,记录已存在-1", Answer(s.Form.Confirm));
				s.Grid[2, "bank_account_code"] = "B02";
				s.Form.Confirm();
				Assert.Equal("新增成功!", s.Msg);
				Assert.Equal(3, s.Grid.Rows.Count);
			}
		}

		[Fact]
		public void BankAccountsQueriedByTheirFiltersChangedAndDeleted()
		{
			using (Screen s = new Screen("ACAAM11"))
			{
				AddAccount(s, "B01", "6222001");
				AddAccount(s, "B02", "6222002");
				// q_bank_account filters by account number, and only B02's account matches.
				s.Get<EFTextBox>("q_bank_account").Text = "6222002";
				s.Form.PressKey(2);
				Assert.Equal("查到 1 条记录!", s.Msg);
				Assert.Equal("B02", s.Grid[1, "bank_account_code"]);

				s.OnRows(4, new[] { 1 }, g => g[1, "bank_name"] = "建设银行");
				Assert.Equal("修改成功!", s.Msg);
				Assert.Equal("建设银行", s.Grid[1, "bank_name"]);

				s.OnRows(5, new[] { 1 });
				Assert.Equal("删除成功!", s.Msg);
				// Clearing the filter and querying again shows that the delete removed only B02.
				s.Get<EFTextBox>("q_bank_account").Text = "";
				s.Form.PressKey(2);
				Assert.Equal("查到 1 条记录!", s.Msg);
				Assert.Equal("B01", s.Grid[1, "bank_account_code"]);
			}
		}

		[Fact]
		public void BankAccountLedgerCellListsTheLedgers()
		{
			// A second ledger exists, so that picking row 2 of the list yields something other
			// than the default A1.
			MaintenanceTests.AddLedger("B2", "分公司");
			using (Screen s = new Screen("ACAAM11"))
			{
				// F3 opens an empty row 1. The private cell-button handler is then called for row
				// 1, column 2, and the second ledger in the list, B2, is picked into company_code.
				s.Form.PressKey(3);
				MethodInfo click = s.Form.GetType().GetMethod("efGrid1_CellButtonClick", BindingFlags.NonPublic | BindingFlags.Instance);
				Answer(() => click.Invoke(s.Form, new object[] { s.Grid, new C1.Win.C1FlexGrid.RowColEventArgs(1, 2) }), 2);
				Assert.Equal("B2", s.Grid[1, "company_code"]);
			}
		}

		// ---- ACAAM12 税率 ----

		[Fact]
		public void TaxRatesAddedUnderTheChosenLedgerEvenBelowExistingRows()
		{
			using (Screen s = new Screen("ACAAM12"))
			{
				s.AddRow(3, (g, r) => { g[r, "tax_rate_code"] = "01"; g[r, "tax_rate"] = "0.17"; });
				Assert.Equal("新增成功!", s.Msg);
				s.AddRow(3, (g, r) => { g[r, "tax_rate_code"] = "02"; g[r, "tax_rate"] = "0.13"; });
				Assert.Equal("新增成功!", s.Msg);
				Assert.Equal(3, s.Grid.Rows.Count);
				// The second add lands in row 2, below the first record, and still takes the
				// chosen ledger A1.
				Assert.Equal("02", s.Grid[2, "tax_rate_code"]);
				Assert.Equal("A1", s.Grid[2, "company_code"]);
				Assert.Equal("0.13", s.Grid[2, "tax_rate"]);
			}
		}

		[Fact]
		public void TaxRateWithBadCodeOrDuplicateIsRefusedAndTheAddStaysOpen()
		{
			using (Screen s = new Screen("ACAAM12"))
			{
				s.AddRow(3, (g, r) => g[r, "tax_rate_code"] = "01");
				// Only the code is filled. The one-digit code fails the form's 2-digit rule before
				// saving.
				s.AddRow(3, (g, r) => g[r, "tax_rate_code"] = "1");
				Assert.Equal("税率代码为2位，请修正!", s.Msg);
				s.Grid[2, "tax_rate_code"] = "01";
				// As on ACAAM11, the duplicate is reported in a message box, which Answer reads
				// and closes.
				Assert.Equal("Error:违反唯一性约束,记录已存在-1", Answer(s.Form.Confirm));
				s.Grid[2, "tax_rate_code"] = "03";
				s.Form.Confirm();
				Assert.Equal("新增成功!", s.Msg);
			}
		}

		[Fact]
		public void TaxRateChangedAndDeleted()
		{
			using (Screen s = new Screen("ACAAM12"))
			{
				s.AddRow(3, (g, r) => { g[r, "tax_rate_code"] = "01"; g[r, "tax_rate"] = "0.17"; });
				s.AddRow(3, (g, r) => { g[r, "tax_rate_code"] = "02"; g[r, "tax_rate"] = "0.13"; });
				// F4 and F5 have no PRE handler here, but can be cancelled: each waits for confirm.
				s.OnRows(4, new[] { 2 }, g => g[2, "tax_rate"] = "0.09");
				Assert.Equal("修改成功!", s.Msg);
				Assert.Equal("0.09", s.Grid[2, "tax_rate"]);
				Assert.Equal("0.17", s.Grid[1, "tax_rate"]);

				s.OnRows(5, new[] { 1 });
				Assert.Equal("删除成功!", s.Msg);
				Assert.Equal(2, s.Grid.Rows.Count);
				Assert.Equal("02", s.Grid[1, "tax_rate_code"]);
			}
		}

		[Fact]
		public void TaxRatesNeedALedger()
		{
			// After signing in as u2 instead of admin, the screen has no ledger chosen, and the
			// add is refused with a request to choose one.
			Screen.SignIn("u2");
			using (Screen s = new Screen("ACAAM12"))
			{
				s.AddRow(3, (g, r) => g[r, "tax_rate_code"] = "01");
				Assert.Equal("请选择帐套!", s.Msg);
			}
		}

		// ---- ACAAM25 土地编码 ----

		private static void AddLand(Screen s, string code, string area)
		{
			// Only code and area are entered. The start and end dates are filled in by the screen,
			// as the next test checks.
			s.AddRow(3, (g, r) => { g[r, "ground_code"] = code; g[r, "ground_area"] = area; });
		}

		[Fact]
		public void LandAddedWithF3StartsAndEndsToday()
		{
			using (Screen s = new Screen("ACAAM25"))
			{
				AddLand(s, "G001", "1200");
				Assert.Equal("新增成功！ 重新查询成功,总行数为1！", s.Msg);
				// Year, month and day are joined without zero padding, so single-digit months and
				// days appear as one digit. The test also assumes the day does not change between
				// the add and this line.
				string today = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;
				Assert.Equal("A1", s.Grid[1, "company_code"]);
				Assert.Equal("1200", s.Grid[1, "ground_area"]);
				Assert.Equal(today, s.Grid[1, "ground_date_start"]);
				Assert.Equal(today, s.Grid[1, "ground_date_end"]);
			}
		}

		[Fact]
		public void LandWithoutCodeOrDuplicateIsRefusedAndTheAddStaysOpen()
		{
			using (Screen s = new Screen("ACAAM25"))
			{
				AddLand(s, "G001", "1200");
				// An empty land code is refused by the form before saving.
				AddLand(s, "", "800");
				Assert.Equal("请输入土地编码!", s.Msg);
				s.Grid[2, "ground_code"] = "G001";
				s.Form.Confirm();
				// The duplicate G001 fails at save with a primary-key message, while the add stays
				// open for G002.
				Assert.Equal("新增失败！主键重复！", s.Msg);
				s.Grid[2, "ground_code"] = "G002";
				s.Form.Confirm();
				Assert.Equal("新增成功！ 重新查询成功,总行数为2！", s.Msg);
			}
		}

		[Fact]
		public void LandChangedWithItsKeyLockedAndDeleted()
		{
			using (Screen s = new Screen("ACAAM25"))
			{
				AddLand(s, "G001", "1200");
				// After F4 the key column ground_code refuses editing while ground_area accepts
				// it. FinishEditing(true) cancels that editor before the tick and the new area are
				// set directly.
				s.Form.PressKey(4);
				Assert.False(s.Grid.StartEditing(1, s.Grid.Cols["ground_code"].Index));
				Assert.True(s.Grid.StartEditing(1, s.Grid.Cols["ground_area"].Index));
				s.Grid.FinishEditing(true);
				s.Grid[1, "check_option"] = true;
				s.Grid[1, "ground_area"] = "1500";
				s.Form.Confirm();
				Assert.Equal("修改成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("1500", s.Grid[1, "ground_area"]);

				s.OnRows(5, new[] { 1 });
				// Deleting the only row leaves a requery that finds nothing.
				Assert.Equal("删除成功！ 重新查询成功,没有查询到记录！", s.Msg);
			}
		}

		[Fact]
		public void LandPickedFromItsListShowsItsAreaAndFiltersTheQuery()
		{
			using (Screen s = new Screen("ACAAM25"))
			{
				AddLand(s, "G001", "1200");
				AddLand(s, "G002", "800");
				// Picking G002 puts its area, not a name, into the description box.
				Answer(() => DropDown(s.Get<EFComboBox>("efComboBox2")), 2);
				Assert.Equal("800", s.Get<EFTextBox>("efTextBox2").Text);
				s.Form.PressKey(2);
				Assert.Equal("查询成功,总行数为1！", s.Msg);
				Assert.Equal("G002", s.Grid[1, "ground_code"]);
			}
		}

		// ---- ACAAM27 部门与责任中心 ----

		[Fact]
		public void DepartmentsAddedChangedAndDeletedUnderTheLedger()
		{
			using (Screen s = new Screen("ACAAM27"))
			{
				s.Form.PressKey(2);
				s.AddRow(3, (g, r) => { g[r, "dept_c"] = "D1"; g[r, "dept_name"] = "财务部"; g[r, "resp_code"] = "R1"; });
				Assert.Equal("新增成功! 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("A1", s.Grid[1, "company_code"]);

				s.OnRows(4, new[] { 1 }, g => g[1, "resp_name"] = "财务中心");
				Assert.Equal("修改成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("财务中心", s.Grid[1, "resp_name"]);

				s.OnRows(5, new[] { 1 });
				Assert.Equal("删除成功！ 重新查询成功,没有查询到记录！", s.Msg);
				s.Form.PressKey(2);
				Assert.Equal("查询成功,没有查询到记录！", s.Msg);
			}
		}

		[Fact]
		public void DepartmentAddedTwiceGivesTheServiceMessageAndStaysOpen()
		{
			using (Screen s = new Screen("ACAAM27"))
			{
				s.Form.PressKey(2);
				s.AddRow(3, (g, r) => g[r, "dept_c"] = "D1");
				s.Form.PressKey(3);
				// A second F3 opens row 2, which is given the existing code D1. The refusal shown
				// is the service's text, with no prefix added by the form.
				s.Grid[2, "dept_c"] = "D1";
				s.Form.Confirm();
				Assert.Equal("违反唯一性约束,记录已存在", s.Msg);
				// Changing the code and confirming again saves without another F3.
				s.Grid[2, "dept_c"] = "D2";
				s.Form.Confirm();
				Assert.Equal("新增成功! 重新查询成功,总行数为2！", s.Msg);
			}
		}

		// ---- ACAAP09 ----

		[Fact]
		public void LedgerListShowsTheRowsOfTheChosenLedger()
		{
			// The rows are stored directly through the acaa96_ins service, three rows in two
			// ledgers, each ticked through check_option. The service returns flag 0 on success.
			EIInfo rows = new EIInfo();
			string[,] data = { { "A1", "01", "一" }, { "A1", "02", "二" }, { "B2", "01", "三" } };
			// EIInfo rows are numbered from 1, so r reads data at r - 1.
			for (int r = 1; r <= 3; r++)
			{
				rows.SetColVal(r, "check_option", "1");
				rows.SetColVal(r, "company_code", data[r - 1, 0]);
				rows.SetColVal(r, "data_code", data[r - 1, 1]);
				rows.SetColVal(r, "data_cname", data[r - 1, 2]);
			}
			Assert.Equal(0, EITuxedo.CallService("acaa96_ins", rows).sys_info.flag);
			// B2 is added after its row was stored, which shows that storing the row does not need
			// the ledger to exist. Adding it is what makes B2 selectable in the ledger box.
			MaintenanceTests.AddLedger("B2", "分公司");
			using (Screen s = new Screen("ACAAP09"))
			{
				// The first query uses the default ledger A1 and finds its two rows.
				s.Form.PressKey(2);
				Assert.Equal("查询成功,总行数为2！", s.Msg);
				Assert.Equal("二", s.Grid[2, "data_cname"]);

				Answer(() => DropDown(s.Get<EFComboBox>("efComboBox1")), 2);
				Assert.Equal("B2", s.Get<EFComboBox>("efComboBox1").Text);
				Assert.Equal("分公司", s.Get<EFTextBox>("efTextBox1").Text);
				s.Form.PressKey(2);
				Assert.Equal("查询成功,总行数为1！", s.Msg);
				Assert.Equal("三", s.Grid[1, "data_cname"]);
			}
		}

		// ---- ACAAP22 银行余额 ----

		private static Screen Balances()
		{
			// ACAAP22 receives its context as constructor values: ledger, account, bank, period
			// and currency. The assertions below read the account code, bank name, account number,
			// period 202403 and RMB back from the new row.
			return new Screen("ACAAP22", "A1", "总公司", "B01", "工商银行", "6222001", "人民币", "202403", "RMB");
		}

		private static void AddBalance(Screen s, string start, string end)
		{
			// Only the balances are entered. Account, period and currency come from the values the
			// screen was opened with.
			s.AddRow(3, (g, r) => { g[r, "start_balance"] = start; g[r, "end_balance"] = end; });
		}

		[Fact]
		public void BalanceAddedFromTheStatementScreensAccountAndPeriod()
		{
			using (Screen s = Balances())
			{
				// The ledger box holds exactly one item, the ledger handed in.
				Assert.Equal(new object[] { "A1" }, s.Get<EFComboBox>("efComboBox1").Items.Cast<object>().ToArray());
				AddBalance(s, "1000", "1500");
				Assert.Equal("新增成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("B01", s.Grid[1, "bank_account_code"]);
				Assert.Equal("6222001", s.Grid[1, "bank_account"]);
				Assert.Equal("工商银行", s.Grid[1, "bank_name"]);
				Assert.Equal("202403", s.Grid[1, "check_account_perd"]);
				Assert.Equal("RMB", s.Grid[1, "currency_kind"]);
				Assert.Equal("1500", s.Grid[1, "end_balance"]);
			}
		}

		[Fact]
		public void BalanceTwiceForOnePeriodOrWithoutPeriodIsRefused()
		{
			using (Screen s = Balances())
			{
				AddBalance(s, "1000", "1500");
				// F3 followed by Confirm, with no balances entered, repeats account and period
				// 202403, and the save fails.
				s.Form.PressKey(3);
				s.Form.Confirm();
				Assert.Equal("新增失败！", s.Msg);
				// efTextBox3 holds the period. Empty is refused before saving; 202404 saves, and
				// the requery still reports one row.
				s.Get<EFTextBox>("efTextBox3").Text = "";
				s.Form.Confirm();
				Assert.Equal("请先输入对帐会计期", s.Msg);
				s.Get<EFTextBox>("efTextBox3").Text = "202404";
				s.Form.Confirm();
				Assert.Equal("新增成功！ 重新查询成功,总行数为1！", s.Msg);
			}
		}

		[Fact]
		public void BalanceChangedAndDeleted()
		{
			using (Screen s = Balances())
			{
				AddBalance(s, "1000", "1500");
				s.OnRows(4, new[] { 1 }, g => g[1, "end_balance"] = "1800");
				Assert.Equal("修改成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("1800", s.Grid[1, "end_balance"]);

				s.OnRows(5, new[] { 1 });
				Assert.Equal("删除成功！ 重新查询成功,没有查询到记录！", s.Msg);
			}
		}
	}
}
