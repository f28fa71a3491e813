/*
 * Exercises two grid rules through live screens on a fresh admin database. The first is which
 * ACAAM08 period cells StartEditing opens in each mode. The second is how ACAAI09's private
 * UpdateTotals, reached by reflection, puts a node row holding each account's sum above that
 * account's rows.
 */
using System.Linq;
using System.Reflection;
using EF;
using Xunit;

namespace AC.Tests
{
	// The grid rules the screens rest on, through the screens that use them.
	public class GridTests
	{
		public GridTests() { Screen.NewDatabase("admin"); }

		[Fact]
		public void BeforeEditOfThePeriodScreenLocksTheKeyInChangeModeAndAllInQueryMode()
		{
			// ACAAM08 needs a ledger to put the period under, so ledger A1 is added first.
			using (Screen s = new Screen("ACAAM01"))
				s.AddRow(3, (g, r) => g[r, "company_code"] = "A1");
			using (Screen s = new Screen("ACAAM08"))
			{
				s.AddRow(3, (g, r) => { g[r, "account_perd"] = "202401"; g[r, "account_perd_status"] = "O"; });
				// After an F2 query every cell is locked. After F4 the key account_perd stays
				// locked while account_year opens, and Cancel locks it again.
				s.Form.PressKey(2);
				EFGrid g1 = s.Grid;
				Assert.False(g1.StartEditing(1, g1.Cols["account_year"].Index));
				s.Form.PressKey(4);
				Assert.False(g1.StartEditing(1, g1.Cols["account_perd"].Index));
				Assert.True(g1.StartEditing(1, g1.Cols["account_year"].Index));
				g1.FinishEditing(true);
				s.Form.Cancel();
				Assert.False(g1.StartEditing(1, g1.Cols["account_year"].Index));
			}
		}

		[Fact]
		public void TotalsOfTheHolderBalancesSumEachAccountAboveItsRows()
		{
			using (Screen s = new Screen("ACAAI09"))
			{
				EFGrid g = s.Grid;
				string[][] rows = { new[] { "1001", "10" }, new[] { "1001", "20.5" }, new[] { "1002", "5" } };
				// Row 0 is the header, so three data rows need a count of four.
				g.Rows.Count = rows.Length + 1;
				for (int r = 1; r <= rows.Length; r++)
				{
					g[r, "account_title_code"] = rows[r - 1][0];
					g[r, "debit_amt"] = rows[r - 1][1];
				}
				MethodInfo totals = s.Form.GetType().GetMethod("UpdateTotals", BindingFlags.NonPublic | BindingFlags.Instance);
				totals.Invoke(s.Form, null);
				// A second call must not add more totals. Node row 1 holds 30.5 = 10 + 20.5, node
				// row 4 holds 5, and there are six rows counting the header.
				totals.Invoke(s.Form, null);
				int[] nodes = Enumerable.Range(1, g.Rows.Count - 1).Where(r => g.Rows[r].IsNode).ToArray();
				Assert.Equal(new[] { 1, 4 }, nodes);
				Assert.Equal(30.5m, System.Convert.ToDecimal(g[1, "debit_amt"]));
				Assert.Equal("1002", g[4, "account_title_code"]);
				Assert.Equal(5m, System.Convert.ToDecimal(g[4, "debit_amt"]));
				Assert.Equal(6, g.Rows.Count);
			}
		}
	}
}
