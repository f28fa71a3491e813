/*
 * Drives the ledger, user-ledger and period screens with their function keys and checks the
 * message and grid each step leaves. The database is made anew for every test with admin signed
 * in. AddLedger is the helper the other test classes call to get a ledger before opening screens
 * that need one. Tests that switch users with Screen.SignIn sign admin in again before reopening
 * ACAAM21.
 */
using EF;
using Xunit;

namespace AC.Tests
{
	// Ledgers (ACAAM01), user-ledger links (ACAAM21) and periods (ACAAM08), each through the
	// form's own handlers and the server replacement on a temporary SQLite file.
	public class MaintenanceTests
	{
		public MaintenanceTests() { Screen.NewDatabase("admin"); }

		/// <summary>
		/// Fills only the code and name columns of a row added with F3.
		/// </summary>
		internal static void AddLedger(string code, string name)
		{
			using (Screen s = new Screen("ACAAM01"))
				s.AddRow(3, (g, r) => { g[r, "company_code"] = code; g[r, "company_cname"] = name; });
		}

		[Fact]
		public void LedgerAddedWithF3ComesBackFromTheQuery()
		{
			using (Screen s = new Screen("ACAAM01"))
			{
				s.AddRow(3, (g, r) => { g[r, "company_code"] = "A1"; g[r, "company_cname"] = "总公司"; g[r, "charge_memb"] = "0001"; });
				Assert.Equal("新增成功! 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("A1", s.Grid[1, "company_code"]);
				Assert.Equal("总公司", s.Grid[1, "company_cname"]);
				// update_by is filled from the signed-in user, not from the row.
				Assert.Equal("admin", s.Grid[1, "update_by"]);
			}
		}

		[Fact]
		public void LedgerChangedWithF4AndDeletedWithF5()
		{
			AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM01"))
			{
				s.Form.PressKey(2);
				s.Form.PressKey(4);
				s.Grid[1, "company_cname"] = "改了又取消";
				// Cancel drops the unsaved name and queries again, leaving the grid read-only.
				s.Form.Cancel();
				Assert.Equal("重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("总公司", s.Grid[1, "company_cname"]);
				Assert.False(s.Grid.AllowEditing);
				s.OnRows(4, new[] { 1 }, g => g[1, "company_cname"] = "集团");
				Assert.Equal("修改成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("集团", s.Grid[1, "company_cname"]);
				s.OnRows(5, new[] { 1 });
				Assert.Equal("删除成功！ 重新查询成功,没有查询到记录！", s.Msg);
			}
		}

		[Fact]
		public void LedgerWithoutCodeOrDuplicateIsRefusedAndTheAddStaysOpen()
		{
			AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM01"))
			{
				// A refused add leaves its row as the grid's last row, so the code is filled in
				// there and Confirm is tried again. The duplicate A1 is refused, then the new B2
				// is accepted.
				s.AddRow(3, (g, r) => g[r, "company_cname"] = "无代码");
				Assert.Equal("请输入帐套代码", s.Msg);
				s.Grid[s.Grid.Rows.Count - 1, "company_code"] = "A1";
				s.Form.Confirm();
				Assert.Equal("违反唯一性约束,记录已存在", s.Msg);
				s.Grid[s.Grid.Rows.Count - 1, "company_code"] = "B2";
				s.Form.Confirm();
				Assert.StartsWith("新增成功!", s.Msg);
			}
		}

		[Fact]
		public void LedgerLinkedToAUserShowsUpInThatUsersPeriodScreen()
		{
			AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM21"))
			{
				Assert.Equal("A1", s.Get<EFComboBox>("efComboBox1").Text);
				s.AddRow(3, (g, r) => g[r, "user_id"] = "u2");
				// A total of two rows means one link already existed before u2's was added. Row 2,
				// deleted later, is u2's link, since u2's box is empty afterwards.
				Assert.Equal("新增成功！ 重新查询成功,总行数为2！", s.Msg);
				s.AddRow(3, (g, r) => g[r, "user_id"] = "u2");
				Assert.Equal("新增失败！违反唯一性原则！币种，会计期，帐套为联合主键！", s.Msg);
			}
			// ACAAM08 signed in as u2 shows the linked ledger A1 with its name while the link
			// exists, and an empty box once the link is deleted.
			Screen.SignIn("u2");
			using (Screen s = new Screen("ACAAM08"))
			{
				Assert.Equal("A1", s.Get<EFComboBox>("cob_companycode").Text);
				Assert.Equal("总公司", s.Get<EFTextBox>("efTextBox1").Text);
			}
			Screen.SignIn("admin");
			using (Screen s = new Screen("ACAAM21"))
			{
				s.Form.PressKey(2);
				s.OnRows(5, new[] { 2 });
				Assert.Equal("删除成功！ 重新查询成功,总行数为1！", s.Msg);
			}
			Screen.SignIn("u2");
			using (Screen s = new Screen("ACAAM08"))
				Assert.Equal("", s.Get<EFComboBox>("cob_companycode").Text);
		}

		[Fact]
		public void PeriodsAddedChangedAndDeletedComeBackAsStored()
		{
			AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM08"))
			{
				s.AddRow(3, (g, r) => { g[r, "account_perd"] = "202403"; g[r, "account_perd_status"] = "O"; });
				Assert.Equal("新增成功!", s.Msg);
				s.Form.PressKey(2);
				Assert.Equal("查到 1 条记录!", s.Msg);
				// The query returns values derived from 202403: year 2024 and dates 20240301 to
				// 20240325. The status code O displays through the column's map as 开启, and C as
				// 关闭.
				Assert.Equal("2024", s.Grid[1, "account_year"]);
				Assert.Equal("20240301", s.Grid[1, "acc_perd_sta_date"]);
				Assert.Equal("20240325", s.Grid[1, "acc_perd_end_date"]);
				Assert.Equal("开启", s.Grid.GetDataDisplay(1, "account_perd_status"));

				s.OnRows(4, new[] { 1 }, g => g[1, "account_perd_status"] = "C");
				Assert.Equal("修改成功!", s.Msg);
				Assert.Equal("关闭", s.Grid.GetDataDisplay(1, "account_perd_status"));

				s.OnRows(5, new[] { 1 });
				Assert.Equal("删除成功!", s.Msg);
				// Only the header row remains after the delete.
				Assert.Equal(1, s.Grid.Rows.Count);
			}
		}

		[Fact]
		public void PeriodWithBadMonthIsRefusedAndCancelDropsTheNewRow()
		{
			AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM08"))
			{
				s.AddRow(3, (g, r) => { g[r, "account_perd"] = "202413"; g[r, "account_perd_status"] = "O"; });
				Assert.Equal("会计期别月份输入有误，请修正!", s.Msg);
				// Cancel discards the pending 202413 row, and the requery finds nothing, leaving
				// just the header.
				s.Form.Cancel();
				Assert.Equal("查到 0 条记录!", s.Msg);
				Assert.Equal(1, s.Grid.Rows.Count);
			}
		}
	}
}
