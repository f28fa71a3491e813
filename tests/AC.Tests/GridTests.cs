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
			using (Screen s = new Screen("ACAAM01"))
				s.AddRow(3, (g, r) => g[r, "company_code"] = "A1");
			using (Screen s = new Screen("ACAAM08"))
			{
				s.AddRow(3, (g, r) => { g[r, "account_perd"] = "202401"; g[r, "account_perd_status"] = "O"; });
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
	}
}
