/*
 * Opens screens on a fresh admin database and chooses an entry with Screen.PickNext. It then
 * raises the form's drop-down or Leave handler through Screen.Handle and checks the boxes and grid
 * columns the handler fills. PickNext(n) picks the nth list entry for the next drop-down, counting
 * from 1, and 0 leaves the boxes as they were. The helpers store ledgers, currencies and bank
 * accounts through the screens' own F3 adds.
 */
using System.Collections;
using System.Windows.Forms;
using EF;
using Xunit;

namespace AC.Tests
{
	// Class1_sm's default value and pick list, from the screens that call them.
	public class PickListTests
	{
		public PickListTests() { Screen.NewDatabase("admin"); }

		/// <summary>
		/// Two ledgers, so a pick can move away from A1, which the ledger box shows first.
		/// </summary>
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

		internal static void AddCurrency(string currency)
		{
			using (Screen s = new Screen("ACAAM06"))
				s.AddRow(3, (g, r) => { g[r, "currency_kind"] = currency; g[r, "currency_cname"] = "人民币"; g[r, "curr_unit"] = "元"; });
		}

		/// <summary>
		/// The account's currency is added first. The statement screen later shows that currency's
		/// name, 人民币, through the account.
		/// </summary>
		internal static void AddBankAccount(string code, string account, string currency)
		{
			AddCurrency(currency);
			using (Screen s = new Screen("ACAAM11"))
				s.AddRow(3, (g, r) => { g[r, "bank_account_code"] = code; g[r, "bank_account"] = account; g[r, "bank_name"] = "工商银行"; g[r, "currency_kind"] = currency; });
		}

		[Fact]
		public void BankAccountPickedInTheJournalFillsItsTwoBoxes()
		{
			AddLedgers();
			AddBankAccount("B01", "6222001", "11");
			using (Screen s = new Screen("ACAAI01"))
			{
				Screen.PickNext(1);
				s.Handle("efComboBox1_EFDropDownEvent", s.Get<EFComboBox>("efComboBox1"));
				Assert.Equal("B01", s.Get<EFComboBox>("efComboBox1").Text);
				Assert.Equal("工商银行", s.Get<EFTextBox>("efTextBox2").Text);
				Assert.Equal("6222001", s.Get<EFTextBox>("efTextBox3").Text);
			}
		}

		[Fact]
		public void BankAccountPickedInTheStatementScreenFillsItsLabelBoxes()
		{
			AddLedgers();
			AddBankAccount("B01", "6222001", "11");
			using (Screen s = new Screen("ACAAP21"))
			{
				Screen.PickNext(1);
				// Picking B01 fills its account number, bank and currency name into the label
				// boxes and its currency code into efTextBox4.
				s.Handle("efComboBox2_EFDropDownEvent", s.Get<EFComboBox>("efCB_BACK_ACCOUNT_CODE"));
				Assert.Equal("B01", s.Get<EFComboBox>("efCB_BACK_ACCOUNT_CODE").Text);
				Assert.Equal("6222001", s.Get<EFLabelText>("efLabelText1").EFEnterText);
				Assert.Equal("工商银行", s.Get<EFLabelText>("efbank_name").EFEnterText);
				Assert.Equal("人民币", s.Get<EFLabelText>("efLT_CURRENCY_CNAME").EFEnterText);
				Assert.Equal("11", s.Get<EFTextBox>("efTextBox4").Text);
			}
		}

		[Fact]
		public void CurrencyColumnOfTheCarryForwardShowsTheLedgersCurrencyNames()
		{
			AddLedgers();
			AddBankAccount("B01", "6222001", "12");
			using (Screen s = new Screen("ACAAP33"))
			{
				Screen.PickNext(1);
				s.Handle("cob_company_code_EFDropDownEvent", s.Get<EFComboBox>("cob_company_code"));
				// After A1 is picked, the currency column's map holds code 12 with its name and
				// nothing else, since only that currency was added.
				IDictionary map = s.Grid.Cols["currency_kind"].DataMap;
				Assert.Equal("人民币", map["12"]);
				Assert.Equal(1, map.Count);
			}
		}

		[Fact]
		public void AccountNameOfTheLedgerScreenFollowsTheCodeLeft()
		{
			AddLedgers();
			AddCurrency("11");
			AccountsTests.AddAccounts("1001", "现金");
			using (Screen s = new Screen("ACAAI03"))
			{
				s.Get<EFTextBox>("efACCOUNT_TITLE_CODE").Text = "1001";
				// Leaving the code box looks up the account name. An unknown code such as 9999
				// clears the name box rather than keeping 现金.
				s.Handle("efACCOUNT_TITLE_CODE_Leave", s.Get<EFTextBox>("efACCOUNT_TITLE_CODE"));
				Assert.Equal("现金", s.Get<EFTextBox>("efTextBox1").Text);
				s.Get<EFTextBox>("efACCOUNT_TITLE_CODE").Text = "9999";
				s.Handle("efACCOUNT_TITLE_CODE_Leave", s.Get<EFTextBox>("efACCOUNT_TITLE_CODE"));
				Assert.Equal("", s.Get<EFTextBox>("efTextBox1").Text);
			}
		}

		[Fact]
		public void ReferenceTypeOfALedgerDeletedMeanwhileIsRefused()
		{
			AddLedgers();
			using (Screen s = new Screen("ACAAM05"))
			{
				// A1 is deleted from a second screen while ACAAM05 stays open from before the
				// delete, so the later add under A1 is refused with the wrong-ledger message.
				using (Screen ledgers = new Screen("ACAAM01"))
				{
					ledgers.Form.PressKey(2);
					ledgers.OnRows(5, new[] { 1 });
				}
				s.AddRow(3, (g, r) => { g[r, "ref_type"] = "P"; g[r, "ref_type_desc"] = "项目"; g[r, "ref_type_bits"] = "4"; });
				Assert.Equal("该帐套代码错误，请输入正确的帐套代码!", s.Msg);
			}
		}
	}
}
