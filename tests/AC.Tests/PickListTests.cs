using EF;
using Xunit;

namespace AC.Tests
{
	// Class1_sm's default value and pick list, from the screens that call them.
	public class PickListTests
	{
		public PickListTests() { Screen.NewDatabase("admin"); }

		private static void AddLedgers()
		{
			using (Screen s = new Screen("ACAAM01"))
			{
				s.AddRow(3, (g, r) => { g[r, "company_code"] = "A1"; g[r, "company_cname"] = "总公司"; });
				s.AddRow(3, (g, r) => { g[r, "company_code"] = "B2"; g[r, "company_cname"] = "分公司"; });
			}
		}

		[Fact]
		public void LedgerPickedFromTheListFillsCodeAndNameAndNoChoiceChangesNothing()
		{
			AddLedgers();
			using (Screen s = new Screen("ACAAM01"))
			{
				EFComboBox code = s.Get<EFComboBox>("efComboBox1");
				EFTextBox name = s.Get<EFTextBox>("efTextBox1");
				Assert.Equal("A1", code.Text);
				Assert.Equal("总公司", name.Text);
				Screen.PickNext(2);
				s.Handle("efComboBox1_EFDropDownEvent", code);
				Assert.Equal("B2", code.Text);
				Assert.Equal("分公司", name.Text);
				Screen.PickNext(0);
				s.Handle("efComboBox1_EFDropDownEvent", code);
				Assert.Equal("B2", code.Text);
				Assert.Equal("分公司", name.Text);
			}
		}
	}
}
