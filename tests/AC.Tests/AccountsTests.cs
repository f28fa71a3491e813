using System;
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
		public AccountsTests()
		{
			Screen.NewDatabase("admin");
			using (Screen s = new Screen("ACAAM01"))
				s.AddRow(3, (g, r) => { g[r, "company_code"] = "A1"; g[r, "company_cname"] = "总公司"; });
			// The currency list belongs to the currency screens; one currency is stored the way they store it.
			EIInfo cur = new EIInfo();
			cur.SetColVal(1, "check_option", "True");
			cur.SetColVal(1, "company_code", "A1");
			cur.SetColVal(1, "currency_kind", "11");
			cur.SetColVal(1, "currency_cname", "人民币");
			Assert.Equal(0, EITuxedo.CallService("acaam5_ins", cur).sys_info.flag);
		}

		private static string Text(Screen s, string field) { return s.Get<Control>(field).Text; }
		private static void Type(Screen s, string field, string text) { s.Get<Control>(field).Text = text; }

		// Adds an account through ACAAM03's F3, the currency picked from its list.
		private static string AddAccount(Screen s, string code, string name, string idType = "")
		{
			s.Form.PressKey(3);
			Type(s, "efTB_ACCOUNT_TITLE_CODE", code);
			Type(s, "efT_ACCOUNT_TITLE_CNAME", name);
			Type(s, "efCB_TITLE_BALANCE_FLAG", "借");
			s.Get<CheckBox>("efCB_START_USE_FLAG").Checked = true;
			Type(s, "efTB_ID_CODE_TYPE", idType);
			Type(s, "efCB_ID_CODE_TYPE_DESC", idType == "" ? "" : "客户");
			Screen.PickNext(1);
			s.Handle("efCB_CURRENCY_KIND_EFDropDownEvent", s.Get<Control>("efCB_CURRENCY_CNAME"));
			s.Form.Confirm();
			return s.Msg;
		}

		private static void AddAccounts(params string[] codeNames)
		{
			using (Screen s = new Screen("ACAAM03"))
				for (int i = 0; i < codeNames.Length; i += 2)
					Assert.Equal("新增成功！", AddAccount(s, codeNames[i], codeNames[i + 1]));
		}

		// Picks row `row` (from 1) of the account picker the screen opens next, by double-click.
		private static void PickAccount(int row)
		{
			Screen.OnNextDialog(pop =>
			{
				EFGrid grid = (EFGrid)pop.GetType().GetField("efGrid1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pop);
				grid.Row = row;
				pop.GetType().GetMethod("efGrid1_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pop, new object[] { grid, EventArgs.Empty });
			});
		}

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
				Assert.Equal("1", s.Grid[1, "title_balance_flag"]);
				Assert.Equal("现金", Text(s, "efT_ACCOUNT_TITLE_CNAME"));
				Assert.True(s.Get<CheckBox>("efCB_START_USE_FLAG").Checked);
			}
		}

		[Fact]
		public void AccountWithBadLengthOrDuplicateCodeIsRefusedAndTheAddStaysOpen()
		{
			using (Screen s = new Screen("ACAAM03"))
			{
				Assert.Equal("新增成功！", AddAccount(s, "1001", "现金"));
				Assert.Equal("科目代码长度位数不正确！", AddAccount(s, "10011", "现金"));
				Type(s, "efTB_ACCOUNT_TITLE_CODE", "1001");
				s.Form.Confirm();
				Assert.Equal("违反唯一性约束,记录已存在", s.Msg);
				Type(s, "efTB_ACCOUNT_TITLE_CODE", "1002");
				s.Form.Confirm();
				Assert.Equal("新增成功！", s.Msg);
			}
		}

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
				Assert.Equal("修改成功 重新查询成功,共查询到2条记录！", s.Msg);
				s.Form.PressKey(2);
				Assert.Equal("银行", s.Grid[2, "account_title_cname"]);
				Assert.Equal("现金", s.Grid[1, "account_title_cname"]);
			}
		}

		[Fact]
		public void AccountDeletedWithF5IsMarkedDeleted()
		{
			AddAccounts("1001", "现金", "1002", "银行存款");
			using (Screen s = new Screen("ACAAM03"))
			{
				s.Form.PressKey(2);
				s.Grid.Row = 2;
				s.Form.PressKey(5);
				s.Form.Confirm();
				Assert.Equal("删除成功！ 重新查询成功,共查询到2条记录！", s.Msg);
				s.Form.PressKey(2);
				Assert.Equal("Y", s.Grid[2, "del_flag"]);
				Assert.Equal(" ", s.Grid[1, "del_flag"]);
			}
		}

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
				s.Handle("efGrid1_DoubleClick", s.Grid);
				Assert.Equal("查询成功，共查询到2条明细记录！", s.Msg);
				Assert.Equal(5, s.Grid.Rows.Count);
				Assert.Equal("1002001", s.Grid[3, "account_title_code"]);
				Assert.Equal("建行", s.Grid[4, "account_title_cname"]);
				s.Grid.Row = 4;
				s.Handle("efGrid1_DoubleClick", s.Grid);
				Assert.Equal("此科目无下级科目", s.Msg);
				s.Grid.Row = 2;
				s.Handle("efGrid1_DoubleClick", s.Grid);
				Assert.Equal(3, s.Grid.Rows.Count);
			}
		}
	}
}
