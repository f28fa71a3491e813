/*
 * Drives the account screens end to end: each test opens a Screen by its code, fills controls by
 * name, presses function keys and confirms, then checks the status message and grid cells the form
 * shows. The constructor gives every test an empty database with one ledger and one currency, so
 * tests share no stored rows. AddAccounts, AddPeriods, AddOpening and BalanceRow build data
 * through the screens' own add paths. PickAccount, Screen.PickNext and Screen.OnNextDialog queue
 * the answer to a picker or drop-down, so they must run before the handler that opens it. Private
 * grids and handlers of the popups are reached by reflection.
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
	// The chart of accounts (ACAAM03), the account picker (ACAAPOPX) as the screens open it, the
	// account rules (ACAAM22), the mappings (ACAAM19, ACAAM20) and the general-ledger balances
	// (ACAAM18, ACAAM29), each through the form's own handlers and the server replacement.
	public class AccountsTests
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so this setup runs once per test and no test
		/// sees another's rows.
		/// </summary>
		public AccountsTests()
		{
			// The user passed here is the one the save paths record; the holder-balance test reads
			// admin back from update_by.
			Screen.NewDatabase("admin");
			// The pickers treat " " as an empty mailbox; the EF stand-in starts them null, and
			// ACAAPOPX reads common_parameter_7 even when its caller sets only the ledger.
			EF_Args.common_parameter_7 = " ";
			// Screens that default their ledger show A1 (ACAAM03, ACAAM22, ACAAM20 assert it), so
			// every test works in this ledger.
			MaintenanceTests.AddLedger("A1", "总公司");
			// The currency list belongs to the currency screens; one currency is stored the way they store it.
			EIInfo cur = new EIInfo();
			cur.SetColVal(1, "check_option", "True");
			cur.SetColVal(1, "company_code", "A1");
			cur.SetColVal(1, "currency_kind", "11");
			cur.SetColVal(1, "currency_cname", "人民币");
			// A non-zero flag fails the test here rather than later at a currency lookup. The
			// currency kind stored here is the 11 that AddAccount's picker returns and the first
			// test reads back.
			Assert.Equal(0, EITuxedo.CallService("acaam5_ins", cur).sys_info.flag);
		}

		/// <summary>
		/// Setting Control.Text raises the control's TextChanged as typing would, but no key
		/// events.
		/// </summary>
		private static string Text(Screen s, string field) { return s.Get<Control>(field).Text; }
		private static void Type(Screen s, string field, string text) { s.Get<Control>(field).Text = text; }

		// Adds an account through ACAAM03's F3, the currency picked from its list.
		private static string AddAccount(Screen s, string code, string name, string idType = "")
		{
			// F3 opens the record area in add mode; the fields below are filled only after it, so
			// they are not overwritten by the add's reset.
			s.Form.PressKey(3);
			Type(s, "efTB_ACCOUNT_TITLE_CODE", code);
			Type(s, "efT_ACCOUNT_TITLE_CNAME", name);
			Type(s, "efCB_TITLE_BALANCE_FLAG", "借");
			s.Get<CheckBox>("efCB_START_USE_FLAG").Checked = true;
			// With an empty idType the holder type and its description stay blank; any other type
			// is paired with the description 客户.
			Type(s, "efTB_ID_CODE_TYPE", idType);
			Type(s, "efCB_ID_CODE_TYPE_DESC", idType == "" ? "" : "客户");
			// Row 1 of the currency list must be queued before the drop-down handler below opens
			// the list, or the handler finds no answer.
			Screen.PickNext(1);
			s.Handle("efCB_CURRENCY_KIND_EFDropDownEvent", s.Get<Control>("efCB_CURRENCY_CNAME"));
			// The returned message lets callers assert success or the exact refusal; the record
			// area stays open after a refusal.
			s.Form.Confirm();
			return s.Msg;
		}

		/// <summary>
		/// Takes code, name pairs on one ACAAM03 screen; an odd count would index past the end at i
		/// + 1.
		/// </summary>
		internal static void AddAccounts(params string[] codeNames)
		{
			using (Screen s = new Screen("ACAAM03"))
				for (int i = 0; i < codeNames.Length; i += 2)
					Assert.Equal("新增成功！", AddAccount(s, codeNames[i], codeNames[i + 1]));
		}

		// Picks row `row` (from 1) of the account picker the screen opens next, by double-click.
		internal static void PickAccount(int row)
		{
			// The callback runs when the picker opens; efGrid1 and efGrid1_DoubleClick are
			// private, hence reflection. Row 0 is the grid's header, so row 1 is the first
			// account.
			Screen.OnNextDialog(pop =>
			{
				EFGrid grid = (EFGrid)pop.GetType().GetField("efGrid1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pop);
				grid.Row = row;
				pop.GetType().GetMethod("efGrid1_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pop, new object[] { grid, EventArgs.Empty });
			});
		}

		/// <summary>
		/// Checks that the add stores what the record area held and that F2 brings it back.
		/// </summary>
		[Fact]
		public void AccountAddedWithF3ComesBackFromTheQueryWithItsCurrency()
		{
			using (Screen s = new Screen("ACAAM03"))
			{
				Assert.Equal("A1", Text(s, "efCOMPANY_CODE_Q"));
				Assert.Equal("新增成功！", AddAccount(s, "1001", "现金"));
				Assert.Equal("11", Text(s, "efTB_CURRENCY_KIND"));
				s.Form.PressKey(2);
				Assert.Equal("查询成功,共查询到1条记录！", s.Msg);
				Assert.Equal("1001", s.Grid[1, "account_title_code"]);
				Assert.Equal("人民币", s.Grid[1, "currency_cname"]);
				// The balance side 借 chosen in AddAccount is stored as 1.
				Assert.Equal("1", s.Grid[1, "title_balance_flag"]);
				Assert.Equal("现金", Text(s, "efT_ACCOUNT_TITLE_CNAME"));
				Assert.True(s.Get<CheckBox>("efCB_START_USE_FLAG").Checked);
			}
		}

		/// <summary>
		/// Covers a length refusal, a duplicate and a retry; the last two confirm without pressing
		/// F3 again because a refused add keeps the record area open.
		/// </summary>
		[Fact]
		public void AccountWithBadLengthOrDuplicateCodeIsRefusedAndTheAddStaysOpen()
		{
			using (Screen s = new Screen("ACAAM03"))
			{
				Assert.Equal("新增成功！", AddAccount(s, "1001", "现金"));
				// A five-digit code is refused by its length while the four-digit 1001 passed, so
				// the code length is checked before the server is called.
				Assert.Equal("科目代码长度位数不正确！", AddAccount(s, "10011", "现金"));
				Type(s, "efTB_ACCOUNT_TITLE_CODE", "1001");
				s.Form.Confirm();
				Assert.Equal("违反唯一性约束,记录已存在", s.Msg);
				Type(s, "efTB_ACCOUNT_TITLE_CODE", "1002");
				s.Form.Confirm();
				Assert.Equal("新增成功！", s.Msg);
			}
		}

		/// <summary>
		/// F2 lists both accounts in code order, so row 2 is 1002; F4 locks the code, and typing
		/// the same code back leaves the key unchanged.
		/// </summary>
		[Fact]
		public void AccountChangedWithF4KeepsItsCodeAndShowsTheNewName()
		{
			AddAccounts("1001", "现金", "1002", "银行存款");
			using (Screen s = new Screen("ACAAM03"))
			{
				s.Form.PressKey(2);
				s.Grid.Row = 2;
				s.Form.PressKey(4);
				Assert.True(s.Get<TextBox>("efTB_ACCOUNT_TITLE_CODE").ReadOnly);
				Type(s, "efTB_ACCOUNT_TITLE_CODE", "1002");
				Type(s, "efT_ACCOUNT_TITLE_CNAME", "银行");
				s.Form.Confirm();
				// The change and the re-query share one message; the re-query finds both rows
				// again.
				Assert.Equal("修改成功 重新查询成功,共查询到2条记录！", s.Msg);
				s.Form.PressKey(2);
				Assert.Equal("银行", s.Grid[2, "account_title_cname"]);
				Assert.Equal("现金", s.Grid[1, "account_title_cname"]);
			}
		}

		/// <summary>
		/// Deletion marks the row and keeps it: the re-query still counts 2 rows.
		/// </summary>
		[Fact]
		public void AccountDeletedWithF5IsMarkedDeleted()
		{
			AddAccounts("1001", "现金", "1002", "银行存款");
			using (Screen s = new Screen("ACAAM03"))
			{
				s.Form.PressKey(2);
				s.Grid.Row = 2;
				s.Form.PressKey(5);
				// Moving to another row before confirming still deletes the row the delete began on.
				s.Grid.Row = 1;
				s.Form.Confirm();
				Assert.Equal("删除成功！ 重新查询成功,共查询到2条记录！", s.Msg);
				s.Form.PressKey(2);
				Assert.Equal("Y", s.Grid[2, "del_flag"]);
				// The untouched row keeps a single space, not an empty string, in del_flag.
				Assert.Equal(" ", s.Grid[1, "del_flag"]);
			}
		}

		/// <summary>
		/// Five accounts on three levels, but F2 lists only the two first-level ones.
		/// </summary>
		[Fact]
		public void ClickShowsTheAccountAndDoubleClickOpensAndClosesItsSubAccounts()
		{
			AddAccounts("1001", "现金", "1002", "银行存款", "1002001", "工行", "1002002", "建行", "1002001001", "工行一户");
			using (Screen s = new Screen("ACAAM03"))
			{
				s.Form.PressKey(2);
				Assert.Equal("查询成功,共查询到2条记录！", s.Msg);
				s.Grid.Row = 2;
				s.Handle("efGrid1_Click", s.Grid);
				Assert.Equal("银行存款", Text(s, "efT_ACCOUNT_TITLE_CNAME"));
				// Double-click on 1002 inserts its two direct sub-accounts below it, giving header
				// plus 4 rows; the third-level 1002001001 is not inserted.
				s.Handle("efGrid1_DoubleClick", s.Grid);
				Assert.Equal("查询成功，共查询到2条明细记录！", s.Msg);
				Assert.Equal(5, s.Grid.Rows.Count);
				Assert.Equal("1002001", s.Grid[3, "account_title_code"]);
				Assert.Equal("建行", s.Grid[4, "account_title_cname"]);
				s.Grid.Row = 4;
				// Row 4 is 1002002, which has no sub-accounts, so the grid is left as is and the
				// message says so.
				s.Handle("efGrid1_DoubleClick", s.Grid);
				Assert.Equal("此科目无下级科目", s.Msg);
				// A second double-click on the expanded 1002 removes its sub-accounts again, back
				// to header plus 2 rows.
				s.Grid.Row = 2;
				s.Handle("efGrid1_DoubleClick", s.Grid);
				Assert.Equal(3, s.Grid.Rows.Count);
			}
		}

		[Fact]
		public void PickerListsTheFirstLevelOpensSubAccountsOnClickAndReturnsThePickedAccount()
		{
			AddAccounts("1001", "现金", "1002", "银行存款", "1002001", "工行");
			using (Screen s = new Screen("ACAAM18"))
			{
				// The picker's counts are collected inside the callback because the grid is gone
				// once the dialog returns; the asserts run after efButton1_Click has finished.
				string[] shown = null;
				Screen.OnNextDialog(pop =>
				{
					EFGrid grid = (EFGrid)pop.GetType().GetField("efGrid1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pop);
					shown = new[] { (grid.Rows.Count - 1).ToString() };
					grid.Row = 2;
					// The click on row 2 (1002) inserts its sub-account 1002001 at row 3, so the
					// picker goes from 2 to 3 rows.
					pop.GetType().GetMethod("efGrid1_Click_1", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pop, new object[] { grid, EventArgs.Empty });
					shown = new[] { shown[0], (grid.Rows.Count - 1).ToString(), Convert.ToString(grid[3, "account_title_code"]) };
					grid.Row = 3;
					pop.GetType().GetMethod("efGrid1_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pop, new object[] { grid, EventArgs.Empty });
				});
				s.Handle("efButton1_Click", null);
				Assert.Equal(new[] { "2", "3", "1002001" }, shown);
				Assert.Equal("1002001", Text(s, "efACCOUNT_TITLE_CODE"));
				Assert.Equal("工行", Text(s, "ef_ACCOUNT_TITLE_CNAME"));
			}
		}

		// A balance row of ACAAM18's grid on tab 1 (efGrid1) or 2 (efGrid2).
		private static void BalanceRow(EFGrid g, string code, string id, string start, string debit, string refCode = null)
		{
			g.Rows.Count++;
			int r = g.Rows.Count - 1;
			g[r, "check_option"] = true;
			g[r, "company_code"] = "A1";
			g[r, "account_perd"] = "202401";
			g[r, "account_title_code"] = code;
			g[r, "id_code"] = id;
			if (refCode != null) g[r, "ref_code"] = refCode;
			g[r, "start_balance"] = start;
			g[r, "debit_amt"] = debit;
		}

		/// <summary>
		/// After the add the grid is reloaded: header plus the two stored rows, with update_by set
		/// by the server to the signed-in user.
		/// </summary>
		[Fact]
		public void HolderBalancesAddedChangedAndDeletedComeBackAsStored()
		{
			using (Screen s = new Screen("ACAAM18"))
			{
				Type(s, "efACCOUNT_TITLE_CODE", "1002");
				Type(s, "ef_ACCOUNT_PERD", "202401");
				s.Form.PressKey(3);
				BalanceRow(s.Grid, "1002001", "C01", "100", "20");
				BalanceRow(s.Grid, "1002002", "", "50", "0");
				s.Form.Confirm();
				Assert.Equal("新增成功！", s.Msg);
				Assert.Equal(3, s.Grid.Rows.Count);
				Assert.Equal("20", s.Grid[1, "debit_amt"]);
				Assert.Equal("admin", s.Grid[2, "update_by"]);

				s.OnRows(4, new[] { 2 }, g => g[2, "credit_amt"] = "30");
				Assert.Equal("修改成功！", s.Msg);
				Assert.Equal("30", s.Grid[2, "credit_amt"]);

				// Deleting row 1 removes 1002001, so 1002002 moves up to row 1 and one data row
				// remains.
				s.OnRows(5, new[] { 1 });
				Assert.Equal("删除成功！", s.Msg);
				Assert.Equal(2, s.Grid.Rows.Count);
				Assert.Equal("1002002", s.Grid[1, "account_title_code"]);
			}
		}

		/// <summary>
		/// One screen walks through the refusals in order; each refused confirm leaves the mode
		/// open, so Cancel is needed before the next key.
		/// </summary>
		[Fact]
		public void BalanceAddWithoutAccountOrTwiceIsRefusedAndChangeOrDeleteWithoutTickDoesNothing()
		{
			using (Screen s = new Screen("ACAAM18"))
			{
				Type(s, "ef_ACCOUNT_PERD", "202401");
				s.Form.PressKey(3);
				BalanceRow(s.Grid, "1002001", "C01", "100", "0");
				s.Form.Confirm();
				// With only the period typed, the add is refused before the grid rows are sent.
				Assert.Equal("请输入会计科目代码!", s.Msg);
				Type(s, "efACCOUNT_TITLE_CODE", "1002");
				// The add area is still open, so typing the account and confirming again saves the
				// same row.
				s.Form.Confirm();
				Assert.Equal("新增成功！", s.Msg);
				s.Form.PressKey(3);
				BalanceRow(s.Grid, "1002001", "C01", "5", "0");
				s.Form.Confirm();
				// Same account, holder and period with a different balance is still a duplicate,
				// so the amounts are not part of the key.
				Assert.Equal("新增失败！[违反唯一性约束,记录已存在]", s.Msg);
				s.Form.Cancel();

				s.Form.PressKey(2);
				s.Form.PressKey(4);
				// Nothing is ticked after F2, so the change stops with the select-first message
				// and the delete with the none-found one; the query then shows the stored row
				// unchanged.
				s.Form.Confirm();
				Assert.Equal("操作前请先选择记录！", s.Msg);
				s.Form.Cancel();
				s.Form.PressKey(5);
				s.Form.Confirm();
				Assert.Equal("没有找到要处理的记录", s.Msg);
				s.Form.PressKey(2);
				Assert.Equal("查询成功，共 1 条记录!", s.Msg);
				Assert.Equal(2, s.Grid.Rows.Count);
			}
		}

		/// <summary>
		/// The second tab has its own keys: F9 adds, F8 queries and F11 deletes on efGrid2.
		/// </summary>
		[Fact]
		public void ReferenceBalancesAddedOnTheSecondTabComeBackByReference()
		{
			using (Screen s = new Screen("ACAAM18"))
			{
				EFGrid g2 = s.Get<EFGrid>("efGrid2");
				Type(s, "efACCOUNT_TITLE_CODE", "1002");
				Type(s, "ef_ACCOUNT_PERD", "202401");
				s.Form.PressKey(9);
				BalanceRow(g2, "1002001", "C01", "100", "0", "R1");
				// The two rows differ only in ref_code, and both are stored, so the reference is
				// part of this tab's key.
				BalanceRow(g2, "1002001", "C01", "40", "0", "R2");
				s.Form.Confirm();
				Assert.Equal("新增成功！", s.Msg);
				Type(s, "efref_code", "R2");
				s.Form.PressKey(8);
				Assert.Equal("查询成功，共 1 条记录!", s.Msg);
				Assert.Equal(2, g2.Rows.Count);
				Assert.Equal("40", g2[1, "start_balance"]);
				s.Form.PressKey(11);
				// F11 deletes only ticked rows, so the tick is set after the key and before
				// Confirm.
				g2[1, "check_option"] = true;
				s.Form.Confirm();
				Assert.Equal("删除成功！", s.Msg);
				Assert.Equal(1, g2.Rows.Count);
			}
		}

		// The new row comes from the grid's right-click 新增; the user types the balance into it.
		[Fact]
		public void BalancesAreAddedIntoTheRowOfTheGridMenuOnBothTabs()
		{
			using (Screen s = new Screen("ACAAM18"))
			{
				Type(s, "efACCOUNT_TITLE_CODE", "1002");
				Type(s, "ef_ACCOUNT_PERD", "202401");
				// Each tuple pairs the add key of a tab with that tab's grid; both tabs run the
				// same steps.
				foreach (var tab in new[] { Tuple.Create(3, s.Grid), Tuple.Create(9, s.Get<EFGrid>("efGrid2")) })
				{
					EFGrid g = tab.Item2;
					s.Form.PressKey(tab.Item1);
					// The context menu belongs to the grid's first child control; PerformClick
					// runs the 新增 item's Click handler, which appends the row filled below.
					g.Controls[0].ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "新增").PerformClick();
					int r = g.Rows.Count - 1;
					g[r, "company_code"] = "A1";
					g[r, "account_perd"] = "202401";
					g[r, "account_title_code"] = "1002001";
					if (tab.Item1 == 9) g[r, "ref_code"] = "R1";
					g[r, "start_balance"] = "100";
					s.Form.Confirm();
					Assert.Equal("新增成功！", s.Msg);
					// Each grid holds only its own tab's rows, so on both passes the stored
					// balance comes back at row 1.
					Assert.Equal("100", g[1, "start_balance"]);
				}
			}
		}

		// An opening balance through ACAAM29's record area (F3 on tab 1, F9 on tab 2).
		private static void AddOpening(Screen s, int key, string code, string name, string id, string start, string refCode = "")
		{
			s.Form.PressKey(key);
			Type(s, "efACCOUNT_TITLE_CODE", code);
			Type(s, "ef_ACCOUNT_TITLE_CNAME", name);
			Type(s, "efACCOUNT_PERD", "202401");
			Type(s, "efid_code", id);
			Type(s, "efref_code", refCode);
			Type(s, "ef_START_BALANCE", start);
			s.Form.Confirm();
		}

		[Fact]
		public void OpeningBalancesAddUpIntoTheirParentAccountsUpToTheChosenLevel()
		{
			AddAccounts("1002", "银行存款", "1002001", "工行", "1002002", "建行");
			using (Screen s = new Screen("ACAAM29"))
			{
				Type(s, "ef_ACCOUNT_PERD", "202401");
				// Index 3 of the level box shows the stored rows under their parents, which the
				// asserts below rely on.
				s.Get<ComboBox>("efComboBox1").SelectedIndex = 3;
				AddOpening(s, 3, "1002001", "工行", "C01", "100");
				Assert.Equal("新增成功！", s.Msg);
				AddOpening(s, 3, "1002002", "建行", "", "50.5");
				Assert.Equal("新增成功！", s.Msg);
				// Header, parent 1002 and both children: 4 rows. The parent sums its children, 100
				// + 50.5 = 150.5.
				Assert.Equal(4, s.Grid.Rows.Count);
				Assert.Equal("1002", s.Grid[1, "account_title_code"]);
				Assert.Equal("银行存款", s.Grid[1, "account_title_cname"]);
				Assert.Equal("150.5", s.Grid[1, "start_balance"]);
				Assert.Equal("100", s.Grid[2, "end_balance"]);
				// A positive opening balance is marked 1; the reference test shows -20 marked 2.
				Assert.Equal("1", s.Grid[2, "debit_credit_start"]);
				AddOpening(s, 3, "1002002", "建行", "", "1");
				Assert.Equal("新增失败！[违反唯一性约束,记录已存在]", s.Msg);
				s.Form.Cancel();

				// Index 0 shows the first level only, so F2 lists just the 1002 total.
				s.Get<ComboBox>("efComboBox1").SelectedIndex = 0;
				s.Form.PressKey(2);
				Assert.Equal("查询成功，共 1 条记录!", s.Msg);
				Assert.Equal(2, s.Grid.Rows.Count);
				Assert.Equal("150.5", s.Grid[1, "start_balance"]);
			}
		}

		[Fact]
		public void OpeningBalanceChangedAndDeletedFromTheGridWhileParentRowsAreNotStored()
		{
			AddAccounts("1002", "银行存款", "1002001", "工行");
			using (Screen s = new Screen("ACAAM29"))
			{
				Type(s, "ef_ACCOUNT_PERD", "202401");
				s.Get<ComboBox>("efComboBox1").SelectedIndex = 3;
				AddOpening(s, 3, "1002001", "工行", "C01", "100");
				// Row 1 is the parent 1002, which is computed and not stored, so changing it fails
				// with the server's code.
				s.OnRows(4, new[] { 1 });
				Assert.Equal("修改失败1403", s.Msg);
				// Only the stored child row is ticked and changed; after reload the parent row
				// shows the new 80.
				s.Grid[1, "check_option"] = false;
				s.Grid[2, "check_option"] = true;
				s.Grid[2, "start_balance"] = "80";
				s.Form.Confirm();
				Assert.Equal("修改成功！", s.Msg);
				Assert.Equal("80", s.Grid[1, "start_balance"]);

				// Deleting the only child removes the parent row too, leaving just the header.
				s.OnRows(5, new[] { 2 });
				Assert.Equal("删除成功！", s.Msg);
				Assert.Equal(1, s.Grid.Rows.Count);
			}
		}

		[Fact]
		public void ReferenceOpeningBalanceAddedOnTheSecondTabShowsWithItsParent()
		{
			AddAccounts("1002", "银行存款", "1002001", "工行");
			using (Screen s = new Screen("ACAAM29"))
			{
				Type(s, "ef_ACCOUNT_PERD", "202401");
				s.Get<ComboBox>("efComboBox1").SelectedIndex = 3;
				// The negative balance goes to tab 2 with reference R1.
				AddOpening(s, 9, "1002001", "工行", "C01", "-20", "R1");
				Assert.Equal("新增成功！", s.Msg);
				EFGrid g2 = s.Get<EFGrid>("efGrid2");
				// Header, parent 1002 at row 1 and the reference row at row 2; the -20 is marked 2
				// and carried up to the parent.
				Assert.Equal(3, g2.Rows.Count);
				Assert.Equal("R1", g2[2, "ref_code"]);
				Assert.Equal("2", g2[2, "debit_credit_start"]);
				Assert.Equal("-20", g2[1, "start_balance"]);
				s.Form.PressKey(8);
				Assert.Equal("查询成功，共 2 条记录!", s.Msg);
			}
		}

		/// <summary>
		/// ACAAM22 fills a rule's three accounts from the picker through its grid cell-list event.
		/// </summary>
		[Fact]
		public void RuleAddedWithAccountsFromThePickerComesBackWithTheirNames()
		{
			AddAccounts("1001", "现金", "1002", "银行存款", "5101", "收入");
			using (Screen s = new Screen("ACAAM22"))
			{
				Assert.Equal("A1", Text(s, "efComboBox1"));
				s.Form.PressKey(3);
				int r = s.Grid.Rows.Count - 1;
				// Each tuple pairs a column with a picker row; in code order 1001, 1002, 5101, row
				// 3 is 5101, row 1 is 1001 and row 2 is 1002.
				foreach (var cell in new[] { Tuple.Create("account_title_code_1", 3), Tuple.Create("account_title_code_d", 1), Tuple.Create("account_title_code_c", 2) })
				{
					PickAccount(cell.Item2);
					s.Get<EFGrid>("efGrid1").GetType();
					// efGrid1_CellList is private; it receives the new row and the column's index,
					// as the grid would pass them.
					s.Form.GetType().GetMethod("efGrid1_CellList", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(s.Form, new object[] { s.Grid, new C1.Win.C1FlexGrid.RowColEventArgs(r, s.Grid.Cols[cell.Item1].Index) });
				}
				Assert.Equal("收入", s.Grid[r, "account_code_cname"]);
				s.Form.Confirm();
				Assert.StartsWith("新增成功！ 重新", s.Msg);
				Assert.Equal("5101", s.Grid[1, "account_title_code_1"]);
				Assert.Equal("现金", s.Grid[1, "d_account_code_name"]);
				Assert.Equal("银行存款", s.Grid[1, "c_account_code_name"]);
				// The stored rule carries the current year, set by the screen or server, not typed
				// here.
				Assert.Equal(DateTime.Now.Year.ToString(), s.Grid[1, "account_year"]);

				s.Form.PressKey(3);
				r = s.Grid.Rows.Count - 1;
				s.Grid[r, "account_title_code_1"] = "5101";
				s.Grid[r, "account_title_code_d"] = "1001";
				s.Grid[r, "account_title_code_c"] = "1002";
				s.Form.Confirm();
				// The same three accounts again are refused as a duplicate.
				Assert.Equal("新增失败！违反唯一性原则！", s.Msg);
				s.Grid[r, "account_title_code_1"] = "9999";
				s.Form.Confirm();
				// An unknown first-level account is refused with its own message.
				Assert.Equal("该一级会计科目错误，请输入正确的一级会计科目!", s.Msg);
			}
		}

		[Fact]
		public void RuleChangedAndDeletedComeBackAsStored()
		{
			AddAccounts("1001", "现金", "1002", "银行存款", "5101", "收入");
			using (Screen s = new Screen("ACAAM22"))
			{
				// AddRow adds and confirms one row through F3; the change and delete then work on
				// that stored row 1.
				s.AddRow(3, (g, r) => { g[r, "account_title_code_1"] = "5101"; g[r, "account_title_code_d"] = "1001"; g[r, "account_title_code_c"] = "1002"; });
				s.OnRows(4, new[] { 1 }, g => g[1, "account_title_code_d"] = "1002");
				Assert.StartsWith("修改成功！", s.Msg);
				Assert.Equal("银行存款", s.Grid[1, "d_account_code_name"]);
				s.OnRows(5, new[] { 1 });
				Assert.StartsWith("删除成功！", s.Msg);
				Assert.Equal(1, s.Grid.Rows.Count);
			}
		}

		/// <summary>
		/// The picker lists 1001 and 5101 in code order, so row 2 is 5101.
		/// </summary>
		[Fact]
		public void DebitAccountMappingAddedWithThePickerComesBackWithBothNames()
		{
			AddAccounts("1001", "现金", "5101", "收入");
			using (Screen s = new Screen("ACAAM19"))
			{
				s.Form.PressKey(3);
				int r = s.Grid.Rows.Count - 1;
				PickAccount(2);
				// efGrid1_CellButtonClick is private; it is called for the new row's account
				// column, as the cell's button would.
				s.Form.GetType().GetMethod("efGrid1_CellButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(s.Form, new object[] { s.Grid, new C1.Win.C1FlexGrid.RowColEventArgs(r, s.Grid.Cols["account_title_code"].Index) });
				s.Grid[r, "debit_account_title"] = "1001";
				s.Grid[r, "fee_flag"] = "1";
				s.Form.Confirm();
				Assert.StartsWith("新增成功！", s.Msg);
				Assert.Equal("5101", s.Grid[1, "account_title_code"]);
				Assert.Equal("收入", s.Grid[1, "account_title_cname"]);
				Assert.Equal("现金", s.Grid[1, "account_title_cname_d"]);
				// Same account, debit account and fee flag as the stored row: refused as a
				// duplicate.
				s.AddRow(3, (g, row) => { g[row, "account_title_code"] = "5101"; g[row, "debit_account_title"] = "1001"; g[row, "fee_flag"] = "1"; });
				Assert.Equal("新增失败！违反唯一性原则!", s.Msg);
				s.Form.Cancel();

				s.Form.PressKey(4);
				// In change mode the fee flag cannot be edited but the tick can; FinishEditing
				// closes the editor StartEditing opened before cells are set directly.
				Assert.False(s.Grid.StartEditing(1, s.Grid.Cols["fee_flag"].Index));
				Assert.True(s.Grid.StartEditing(1, s.Grid.Cols["check_option"].Index));
				s.Grid.FinishEditing(true);
				s.Grid[1, "check_option"] = true;
				s.Grid[1, "debit_account_title"] = "5101";
				s.Form.Confirm();
				Assert.StartsWith("修改成功！", s.Msg);
				// The debit account's name is looked up again, so 5101 shows 收入.
				Assert.Equal("收入", s.Grid[1, "account_title_cname_d"]);
				s.OnRows(5, new[] { 1 });
				Assert.StartsWith("删除成功！", s.Msg);
				Assert.Equal(1, s.Grid.Rows.Count);
			}
		}

		/// <summary>
		/// No accounts are stored, and the fee flag is refused before any account check.
		/// </summary>
		[Fact]
		public void TypedFeeFlagWithoutADashStaysWholeAndIsRefusedAPickedOneKeepsItsCode()
		{
			using (Screen s = new Screen("ACAAM19"))
			{
				s.Form.PressKey(3);
				int r = s.Grid.Rows.Count - 1;
				s.Grid[r, "account_title_code"] = "5101";
				s.Grid[r, "fee_flag"] = "12";
				// A value without a dash is kept whole, and confirm refuses it for being longer
				// than one character.
				Assert.Equal("12", s.Grid[r, "fee_flag"]);
				s.Form.Confirm();
				Assert.Equal("成本中心标志为1位，请修正!", s.Msg);
				s.Grid[r, "fee_flag"] = "J-基本";
				// A list value in code-dash-description form is cut to the code before the dash.
				Assert.Equal("J", s.Grid[r, "fee_flag"]);
			}
		}

		[Fact]
		public void CentreAccountAddedComesBackWithTheAccountName()
		{
			AddAccounts("5101", "收入");
			using (Screen s = new Screen("ACAAM20"))
			{
				Assert.Equal("A1", s.Get<ComboBox>("efComboBox2").Text);
				// AddRow confirms itself; the message shows a re-query followed the add.
				s.AddRow(3, (g, r) => { g[r, "resp_code"] = "R000001"; g[r, "account_title_code"] = "5101"; g[r, "fee_flag"] = "Y"; });
				Assert.StartsWith("新增成功！ 重新", s.Msg);
				s.Form.PressKey(2);
				Assert.Equal("R000001", s.Grid[1, "resp_code"]);
				Assert.Equal("收入", s.Grid[1, "account_title_cname"]);

				s.OnRows(4, new[] { 1 }, g => g[1, "fee_flag"] = "N");
				Assert.StartsWith("修改成功！", s.Msg);
				Assert.Equal("N", s.Grid[1, "fee_flag"]);
				s.OnRows(5, new[] { 1 });
				Assert.StartsWith("删除成功！", s.Msg);
				Assert.Equal(1, s.Grid.Rows.Count);
			}
		}

		/// <summary>
		/// Each refusal leaves the add open, so the next confirm retries after one change.
		/// </summary>
		[Fact]
		public void AccountWithoutCurrencyOrWithQtyUnitAndFlagOutOfStepIsRefused()
		{
			using (Screen s = new Screen("ACAAM03"))
			{
				s.Form.PressKey(4);
				s.Form.Confirm();
				Assert.Equal("操作前请先选择数据!", s.Msg);
				s.Form.Cancel();
				s.Form.PressKey(3);
				Type(s, "efTB_ACCOUNT_TITLE_CODE", "1001");
				s.Form.Confirm();
				Assert.Equal("请先选择币种！", s.Msg);
				Screen.PickNext(1);
				s.Handle("efCB_CURRENCY_KIND_EFDropDownEvent", s.Get<Control>("efCB_CURRENCY_CNAME"));
				s.Get<CheckBox>("efCB_QTY_FLAG").Checked = true;
				s.Form.Confirm();
				// A ticked quantity flag needs a unit, and a unit needs the flag; only both
				// together pass.
				Assert.Equal("请输入数量单位！", s.Msg);
				s.Get<CheckBox>("efCB_QTY_FLAG").Checked = false;
				Type(s, "efTB_QYT_UNIT", "吨");
				s.Form.Confirm();
				Assert.Equal("数量标记未选中，不能输入数量单位！", s.Msg);
				s.Get<CheckBox>("efCB_QTY_FLAG").Checked = true;
				s.Form.Confirm();
				Assert.Equal("新增成功！", s.Msg);
			}
		}

		// Periods through the period screen (ACAAM08).
		private static void AddPeriods(params string[] periodStatus)
		{
			using (Screen s = new Screen("ACAAM08"))
				for (int i = 0; i < periodStatus.Length; i += 2)
					s.AddRow(3, (g, r) => { g[r, "account_perd"] = periodStatus[i]; g[r, "account_perd_status"] = periodStatus[i + 1]; });
		}

		[Fact]
		public void BalancePeriodListOffersThisYearsPeriodsOnly()
		{
			string year = DateTime.Now.Year.ToString();
			// Last year's December and this year's two periods. Row 2 of the list is this year's
			// 02 only when last year's period is left out; with it, row 2 would be this year's 01.
			AddPeriods((DateTime.Now.Year - 1) + "12", "C", year + "01", "C", year + "02", "O");
			using (Screen s = new Screen("ACAAM18"))
			{
				Screen.PickNext(2);
				s.Handle("ef_ACCOUNT_PERD_EFDropDownEvent", s.Get<Control>("ef_ACCOUNT_PERD"));
				Assert.Equal(year + "02", Text(s, "ef_ACCOUNT_PERD"));
			}
		}

		[Fact]
		public void OpeningRecordTakesItsAccountFromThePickerAndOpensTheHolderOnlyWhereTheAccountHasOne()
		{
			// One closed and one open period; row 1 of ACAAM29's period list is 202402.
			AddPeriods("202401", "C", "202402", "O");
			using (Screen s = new Screen("ACAAM03"))
			{
				// 1122 is stored with holder type 1, 1001 with none.
				Assert.Equal("新增成功！", AddAccount(s, "1122", "应收账款", "1"));
				Assert.Equal("新增成功！", AddAccount(s, "1001", "现金"));
			}
			using (Screen s = new Screen("ACAAM29"))
			{
				Screen.PickNext(1);
				s.Handle("efACCOUNT_PERD_EFDropDownEvent", s.Get<Control>("efACCOUNT_PERD"));
				Assert.Equal("202402", Text(s, "efACCOUNT_PERD"));
				// The picker lists 1001 then 1122, so row 2 is 1122.
				PickAccount(2);
				s.Handle("efButton1_Click", null);
				Assert.Equal("1122", Text(s, "efACCOUNT_TITLE_CODE"));
				Assert.Equal("应收账款", Text(s, "ef_ACCOUNT_TITLE_CNAME"));
				// An account with a holder type leaves the holder field open; 1001 has none, so it
				// is locked.
				Assert.False(s.Get<TextBox>("efid_code").ReadOnly);
				Type(s, "efACCOUNT_TITLE_CODE", "");
				PickAccount(1);
				s.Handle("efButton1_Click", null);
				Assert.Equal("1001", Text(s, "efACCOUNT_TITLE_CODE"));
				Assert.True(s.Get<TextBox>("efid_code").ReadOnly);
			}
		}

		[Fact]
		public void MappingFilterPickedFromThePickerNarrowsTheQuery()
		{
			AddAccounts("1001", "现金", "5101", "收入", "5102", "其他收入");
			using (Screen s = new Screen("ACAAM19"))
			{
				s.AddRow(3, (g, r) => { g[r, "account_title_code"] = "5101"; g[r, "debit_account_title"] = "1001"; g[r, "fee_flag"] = "1"; });
				s.AddRow(3, (g, r) => { g[r, "account_title_code"] = "5102"; g[r, "debit_account_title"] = "1001"; g[r, "fee_flag"] = "1"; });
				// The picker lists 1001, 5101, 5102, so row 3 is 5102; F2 then returns only the
				// 5102 mapping.
				PickAccount(3);
				s.Handle("efTextBox3_DoubleClick", null);
				Assert.Equal("5102", Text(s, "efTextBox3"));
				s.Form.PressKey(2);
				Assert.Equal(2, s.Grid.Rows.Count);
				Assert.Equal("其他收入", s.Grid[1, "account_title_cname"]);
			}
		}

		[Fact]
		public void CentreAccountFilterPickerStartsAtTheSecondLevelUnderItsCode()
		{
			AddAccounts("1301", "待摊费用", "1301001", "保险费", "1301002", "租金", "1301001001", "财产险");
			using (Screen s = new Screen("ACAAM20"))
			{
				ComboBox ledger = s.Get<ComboBox>("efComboBox2");
				// Items.Add returns the new item's index, so the added A1 becomes the selected
				// ledger.
				ledger.SelectedIndex = ledger.Items.Add("A1");
				int listed = 0;
				Screen.OnNextDialog(pop =>
				{
					EFGrid grid = (EFGrid)pop.GetType().GetField("efGrid1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pop);
					listed = grid.Rows.Count - 1;
					grid.Row = 1;
					pop.GetType().GetMethod("efGrid1_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pop, new object[] { grid, EventArgs.Empty });
				});
				s.Handle("efTextBox2_DoubleClick", null);
				// The picker lists one row, and its row 1 fills the code and name boxes with
				// 1301001 and 保险费.
				Assert.Equal(1, listed);
				Assert.Equal("1301001", Text(s, "efTextBox2"));
				Assert.Equal("保险费", Text(s, "efTextBox3"));
			}
		}
	}
}
