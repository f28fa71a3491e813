/*
 * Exercises six more maintenance screens: departments, two code-type tables, currencies, exchange
 * rates and voucher types. Each test starts from a fresh database, then adds, ticks, changes and
 * deletes rows through the screen's function keys and reads back the status message and grid. Pick
 * lists are answered by Pick, which watches from a timer for a visible window titled 请选择 while the
 * form's handler runs, records the codes listed and chooses one. Changes and deletes press the key
 * first, tick rows with TickOnly, then confirm. Cross-screen effects are checked too: ledgers
 * deleted under a screen, and F6 opening the rate and carry-forward screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EF;
using Xunit;

namespace AC.Tests
{
	// Departments (ACAAM02), holder-code types (ACAAM04), reference-code types (ACAAM05),
	// currencies (ACAAM06), exchange rates (ACAAM07) and voucher types (ACAAM09), each through the
	// form's own handlers and the server replacement on a temporary SQLite file.
	public class TypeAndCurrencyTablesTests
	{
		/// <summary>
		/// Only the database and the admin sign-in are set up here. Each test adds the ledgers it
		/// needs, so a test without AddLedger has no ledger to choose.
		/// </summary>
		public TypeAndCurrencyTablesTests() { Screen.NewDatabase("admin"); }

		// Raises the drop-down of a box of the form and, in the pick list it shows, takes row `row`
		// (from 1); returns the codes the list offered.
		private static List<string> Pick(Screen s, string comboName, int row)
		{
			// Calls the form's private handler named comboName plus _EFDropDownEvent directly,
			// with the box as sender, instead of raising the control's event.
			return Pick(row, () => s.Form.GetType().GetMethod(comboName + "_EFDropDownEvent", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(s.Form, new object[] { s.Get<EFComboBox>(comboName), EventArgs.Empty }));
		}

		// The list of a grid cell's button (the form's handler `handler`) in row `row`, column `col`.
		private static List<string> PickInCell(Screen s, string handler, int row, string col, int pick)
		{
			// Invokes a private grid handler with a C1FlexGrid RowColEventArgs for row and the
			// index of column col, the arguments a cell click would pass.
			return Pick(pick, () => s.Form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(s.Form, new object[] { s.Grid, new C1.Win.C1FlexGrid.RowColEventArgs(row, s.Grid.Cols[col].Index) }));
		}

		private static List<string> Pick(int row, Action open)
		{
			var offered = new List<string>();
			Timer t = new Timer { Interval = 50 };
			// Ticks on the UI thread while the handler's modal list pumps messages, and waits for
			// a visible form captioned 请选择.
			t.Tick += delegate
			{
				Form pop = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "请选择" && f.Visible);
				if (pop == null) return;
				t.Stop();
				DataGridView list = pop.Controls.OfType<DataGridView>().First();
				// The first cell of every listed row is collected before choosing, so tests can
				// assert the offered codes in order, for example R000001 and then R000002.
				offered.AddRange(list.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)));
				// row counts from 1, so row 2 selects index 1.
				list.CurrentCell = list[0, row - 1];
				pop.DialogResult = DialogResult.OK;
			};
			t.Start();
			// open runs synchronously, so the list has been answered by the time it returns. If no
			// list opened, offered stays empty and nothing was chosen.
			open();
			t.Stop();
			return offered;
		}

		// Ticks one row, the other rows left unticked (false).
		private static void TickOnly(EFGrid g, int row)
		{
			// Starts at 1 because row 0 holds no record. Passing 0 as row therefore clears every
			// tick, which the F6 test uses for the case with nothing chosen.
			for (int r = 1; r < g.Rows.Count; r++)
				g[r, "check_option"] = r == row;
		}

		private static void AddDepartment(Screen s, string l1, string resp, string l2)
		{
			s.AddRow(3, (g, r) =>
			{
				// Names are built from the codes, for example 部门 plus D02, so tests can predict
				// the descriptions that show up after a pick.
				g[r, "company_code"] = "A1"; g[r, "dept_l1_code"] = l1; g[r, "dept_l1_name"] = "部门" + l1;
				g[r, "resp_code"] = resp; g[r, "resp_name"] = "中心" + resp; g[r, "dept_l2_code"] = l2;
				g[r, "dept_l2_name"] = "二级" + l2; g[r, "fee_flag"] = "J";
			});
		}

		[Fact]
		public void DepartmentAddedWithF3ComesBackWithTheLedgerName()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM02"))
			{
				AddDepartment(s, "D01", "R000001", "D01001");
				Assert.Equal("新增成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("总公司", s.Grid[1, "company_cname"]);
				Assert.Equal("中心R000001", s.Grid[1, "resp_name"]);
				// GetDataDisplay returns the shown text of a mapped value: J appears as 基本 here,
				// and F as 辅助 after the change.
				Assert.Equal("基本", s.Grid.GetDataDisplay(1, "fee_flag"));
			}
		}

		[Fact]
		public void DepartmentChangedAndDeleted()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM02"))
			{
				AddDepartment(s, "D01", "R000001", "D01001");
				s.Form.PressKey(4);
				TickOnly(s.Grid, 1);
				s.Grid[1, "resp_name"] = "销售中心";
				s.Grid[1, "fee_flag"] = "F";
				s.Form.Confirm();
				Assert.Equal("修改成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("销售中心", s.Grid[1, "resp_name"]);
				Assert.Equal("辅助", s.Grid.GetDataDisplay(1, "fee_flag"));

				s.Form.PressKey(5);
				TickOnly(s.Grid, 1);
				s.Form.Confirm();
				Assert.Equal("删除成功！ 重新查询成功,没有查询到记录！", s.Msg);
			}
		}

		[Fact]
		public void DepartmentDuplicateOrWrongLengthIsRefusedAndTheAddStaysOpen()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM02"))
			{
				AddDepartment(s, "D01", "R000001", "D01001");
				// Only the second-level code differs from the first row, yet the save is refused.
				// Changing the responsibility center to R000002 then lets it save.
				AddDepartment(s, "D01", "R000001", "D01002");
				Assert.Equal("新增失败！违反唯一性原则！", s.Msg);
				// The last grid row is the one still being added.
				int r = s.Grid.Rows.Count - 1;
				s.Grid[r, "resp_code"] = "R0002";
				s.Form.Confirm();
				// The 5-character R0002 is refused before saving, because the code must be 7
				// characters.
				Assert.Equal("责任中心代码为7位，请修正!", s.Msg);
				s.Grid[r, "resp_code"] = "R000002";
				s.Form.Confirm();
				Assert.Equal("新增成功！ 重新查询成功,总行数为2！", s.Msg);
			}
		}

		[Fact]
		public void DepartmentDropDownsListTheLedgersCodesAndFilterTheQuery()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM02"))
			{
				AddDepartment(s, "D01", "R000001", "D01001");
				AddDepartment(s, "D02", "R000002", "D02001");
				// Each of the three boxes lists the stored codes in order, and picking the second
				// entry fills its description box. The query then filters on all three choices and
				// leaves only D02.
				Assert.Equal(new[] { "R000001", "R000002" }, Pick(s, "efComboBox2", 2));
				Assert.Equal("中心R000002", s.Get<EFTextBox>("efTextBox2").Text);
				Assert.Equal(new[] { "D01", "D02" }, Pick(s, "efComboBox3", 2));
				Assert.Equal("部门D02", s.Get<EFTextBox>("efTextBox3").Text);
				Assert.Equal(new[] { "D01001", "D02001" }, Pick(s, "efComboBox4", 2));
				Assert.Equal("二级D02001", s.Get<EFTextBox>("efTextBox4").Text);
				s.Form.PressKey(2);
				Assert.Equal("查询成功,总行数为1！", s.Msg);
				Assert.Equal("D02", s.Grid[1, "dept_l1_code"]);
			}
		}

		private static void AddHolderType(Screen s, string type)
		{
			s.AddRow(3, (g, r) =>
			{
				g[r, "id_code_type"] = type; g[r, "id_code_desc"] = "客户" + type;
				g[r, "id_code_bits"] = "6"; g[r, "id_code_origin"] = "手工";
			});
		}

		[Fact]
		public void HolderTypeAddedWithF3IsStoredInTheChosenLedger()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM04"))
			{
				AddHolderType(s, "C");
				Assert.Equal("新增成功!", s.Msg);
				AddHolderType(s, "S");
				Assert.Equal("新增成功!", s.Msg);
				// ACAAM04 does not requery after an add, so key 2 is pressed to load both rows.
				s.Form.PressKey(2);
				Assert.Equal("查到 2 条记录!", s.Msg);
				Assert.Equal("A1", s.Grid[2, "company_code"]);
				Assert.Equal("客户S", s.Grid[2, "id_code_desc"]);
			}
		}

		[Fact]
		public void HolderTypeChangedAndDeleted()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM04"))
			{
				AddHolderType(s, "C");
				AddHolderType(s, "S");
				s.Form.PressKey(4);
				// Only row 2 is ticked, so only its digit count is changed.
				TickOnly(s.Grid, 2);
				s.Grid[2, "id_code_bits"] = "8";
				s.Form.Confirm();
				Assert.Equal("修改成功!", s.Msg);
				Assert.Equal("8", s.Grid[2, "id_code_bits"]);

				s.Form.PressKey(5);
				TickOnly(s.Grid, 1);
				s.Form.Confirm();
				Assert.Equal("删除成功!", s.Msg);
				// The grid is not reloaded after the delete, so a query confirms that C is gone
				// and S remains.
				s.Form.PressKey(2);
				Assert.Equal("查到 1 条记录!", s.Msg);
				Assert.Equal("S", s.Grid[1, "id_code_type"]);
			}
		}

		[Fact]
		public void HolderTypeDuplicateMissingDescriptionOrVanishedLedgerIsRefused()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM04"))
			{
				AddHolderType(s, "C");
				AddHolderType(s, "C");
				Assert.Equal("新增失败，与已有数据重复！", s.Msg);
				int r = s.Grid.Rows.Count - 1;
				s.Grid[r, "id_code_type"] = "S";
				// Clearing the description makes the retry fail the required-description check.
				// Cancel then ends the add.
				s.Grid[r, "id_code_desc"] = null;
				s.Form.Confirm();
				Assert.Equal("请填写户号代码说明!", s.Msg);
				s.Form.Cancel();

				// Ledger A1 is deleted through ACAAM01 while ACAAM04 stays open with A1 still
				// chosen. That is why the next add is refused: the ledger no longer exists.
				using (Screen ledgers = new Screen("ACAAM01"))
				{
					ledgers.Form.PressKey(2);
					// With A1 the only ledger, ticking row 1 after F5 deletes it.
					ledgers.Form.PressKey(5);
					TickOnly(ledgers.Grid, 1);
					ledgers.Form.Confirm();
				}
				AddHolderType(s, "S");
				Assert.Equal("录入的帐套不存在,请修正!", s.Msg);
			}
		}

		private static void AddRefType(Screen s, string type, string bits)
		{
			s.AddRow(3, (g, r) => { g[r, "ref_type"] = type; g[r, "ref_type_desc"] = "项目" + type; g[r, "ref_type_bits"] = bits; });
		}

		[Fact]
		public void ReferenceTypeAddedWithF3GetsTheChosenLedger()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM05"))
			{
				AddRefType(s, "P", "4");
				Assert.Equal("新增成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("A1", s.Grid[1, "company_code"]);
				Assert.Equal("项目P", s.Grid[1, "ref_type_desc"]);
			}
		}

		[Fact]
		public void ReferenceTypeChangedWithItsKeyLockedAndDeleted()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM05"))
			{
				AddRefType(s, "P", "4");
				s.Form.PressKey(4);
				// As on ACAAM25, after F4 the key column refuses editing while the description
				// accepts it, and FinishEditing(true) cancels the opened editor.
				Assert.False(s.Grid.StartEditing(1, s.Grid.Cols["ref_type"].Index));
				Assert.True(s.Grid.StartEditing(1, s.Grid.Cols["ref_type_desc"].Index));
				s.Grid.FinishEditing(true);
				TickOnly(s.Grid, 1);
				s.Grid[1, "ref_type_desc"] = "工程";
				s.Form.Confirm();
				Assert.Equal("修改成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("工程", s.Grid[1, "ref_type_desc"]);

				s.Form.PressKey(5);
				TickOnly(s.Grid, 1);
				s.Form.Confirm();
				Assert.Equal("删除成功！ 重新查询成功,没有查询到记录！", s.Msg);
			}
		}

		[Fact]
		public void ReferenceTypeDuplicateOrTooManyBitsIsRefused()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM05"))
			{
				AddRefType(s, "P", "4");
				// 123 has three digits, over the two allowed. After it is set to 12 the save still
				// fails, because type P repeats.
				AddRefType(s, "P", "123");
				Assert.Equal("参号类型位数最大为2位，请修正!", s.Msg);
				s.Grid[s.Grid.Rows.Count - 1, "ref_type_bits"] = "12";
				s.Form.Confirm();
				Assert.Equal("新增失败！违反唯一性原则！币种，会计期，帐套为联合主键！", s.Msg);
			}
		}

		[Fact]
		public void ReferenceTypeDropDownFiltersTheQuery()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM05"))
			{
				AddRefType(s, "P", "4");
				AddRefType(s, "Q", "2");
				// The list offers P and Q. Picking Q fills its description and makes the query
				// return only Q.
				Assert.Equal(new[] { "P", "Q" }, Pick(s, "efComboBox2", 2));
				Assert.Equal("项目Q", s.Get<EFTextBox>("efTextBox2").Text);
				s.Form.PressKey(2);
				Assert.Equal("查询成功,总行数为1！", s.Msg);
				Assert.Equal("Q", s.Grid[1, "ref_type"]);
			}
		}

		private static void AddCurrency(Screen s, string kind, string name)
		{
			s.AddRow(3, (g, r) => { g[r, "currency_kind"] = kind; g[r, "currency_cname"] = name; g[r, "curr_unit"] = "元"; });
		}

		[Fact]
		public void CurrencyAddedChangedAndDeleted()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM06"))
			{
				AddCurrency(s, "11", "人民币");
				Assert.Equal("新增成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("A1", s.Grid[1, "company_code"]);

				s.Form.PressKey(4);
				TickOnly(s.Grid, 1);
				s.Grid[1, "curr_unit"] = "圆";
				s.Form.Confirm();
				Assert.Equal("修改成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("圆", s.Grid[1, "curr_unit"]);

				s.Form.PressKey(5);
				TickOnly(s.Grid, 1);
				s.Form.Confirm();
				Assert.Equal("删除成功！ 重新查询成功,没有查询到记录！", s.Msg);
			}
		}

		[Fact]
		public void CurrencyDuplicateOrWrongCodeLengthIsRefused()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM06"))
			{
				AddCurrency(s, "11", "人民币");
				AddCurrency(s, "1", "美元");
				// Currency code 1 is refused for not being 2 characters. Reusing 11 then fails at
				// save as a duplicate.
				Assert.Equal("货币种类为2位，请修正!", s.Msg);
				s.Grid[s.Grid.Rows.Count - 1, "currency_kind"] = "11";
				s.Form.Confirm();
				Assert.Equal("新增失败！违反唯一性原则！币种，会计期，帐套为联合主键！", s.Msg);
			}
		}

		[Fact]
		public void CurrencyDropDownFiltersTheQuery()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM06"))
			{
				AddCurrency(s, "11", "人民币");
				AddCurrency(s, "12", "美元");
				Assert.Equal(new[] { "11", "12" }, Pick(s, "efComboBox2", 2));
				Assert.Equal("美元", s.Get<EFTextBox>("efTextBox2").Text);
				s.Form.PressKey(2);
				Assert.Equal("查询成功,总行数为1！", s.Msg);
				Assert.Equal("12", s.Grid[1, "currency_kind"]);
			}
		}

		[Fact]
		public void CurrencyF6OpensTheRatesOfTheTickedCurrency()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM06"))
			{
				AddCurrency(s, "11", "人民币");
				AddCurrency(s, "12", "美元");
				// After F6, confirming with exactly one ticked row opens ACAAM07 carrying that
				// row's currency and the ledger. Its private boxes are read by reflection.
				s.Form.PressKey(6);
				TickOnly(s.Grid, 2);
				s.Form.Confirm();
				// Single fails the test if no rate form or several are open. The finally closes
				// the form so later tests start without one.
				FormACAAM07 rates = Application.OpenForms.OfType<FormACAAM07>().Single();
				try
				{
					Func<string, string> text = n => ((Control)typeof(FormACAAM07).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rates)).Text;
					Assert.Equal("12", text("efComboBox2"));
					Assert.Equal("美元", text("efTextBox3"));
					Assert.Equal("A1", text("efComboBox1"));
					Assert.Equal("总公司", text("efTextBox2"));
				}
				finally { rates.Close(); }
			}
		}

		[Fact]
		public void CurrencyF6NeedsExactlyOneTickedRow()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM06"))
			{
				AddCurrency(s, "11", "人民币");
				AddCurrency(s, "12", "美元");
				s.Form.PressKey(6);
				// Passing 0 clears both ticks, so the first confirm finds no row chosen.
				TickOnly(s.Grid, 0);
				s.Form.Confirm();
				Assert.Equal("请选择一条记录!", s.Msg);
				s.Grid[1, "check_option"] = true;
				s.Grid[2, "check_option"] = true;
				s.Form.Confirm();
				Assert.Equal("请只选择一条记录!不支持多项选择!", s.Msg);
				// Cancel leaves F6 and requeries. The refused confirms opened no rate form.
				s.Form.Cancel();
				Assert.Equal("重新查询成功,总行数为2！", s.Msg);
				Assert.Empty(Application.OpenForms.OfType<FormACAAM07>());
			}
		}

		private static void AddRate(Screen s, string perd, string kind, string rate, string jz)
		{
			s.AddRow(3, (g, r) =>
			{
				g[r, "account_perd"] = perd; g[r, "currency_kind"] = kind; g[r, "currency_cname"] = "美元";
				// Start and adjust rates get the same value. jz_flag Y marks a period already
				// carried forward, whose adjust rate the screen then locks, as a later test shows.
				g[r, "start_rate"] = rate; g[r, "adjust_rate"] = rate; g[r, "jz_flag"] = jz;
			});
		}

		[Fact]
		public void RateAddedChangedAndDeleted()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM07"))
			{
				Assert.Equal("A1", s.Get<EFComboBox>("efComboBox1").Text);
				AddRate(s, "202403", "12", "7.1", " ");
				Assert.Equal("新增成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("A1", s.Grid[1, "company_code"]);

				s.Form.PressKey(4);
				TickOnly(s.Grid, 1);
				s.Grid[1, "adjust_rate"] = "7.2";
				s.Form.Confirm();
				Assert.Equal("修改成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("7.2", s.Grid[1, "adjust_rate"]);

				s.Form.PressKey(5);
				TickOnly(s.Grid, 1);
				s.Form.Confirm();
				Assert.Equal("删除成功！ 重新查询成功,没有查询到记录！", s.Msg);
			}
		}

		[Fact]
		public void RateDuplicateOrBadPeriodIsRefused()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM07"))
			{
				AddRate(s, "202403", "12", "7.1", " ");
				// Month 13 in 202413 fails the period format check before saving.
				AddRate(s, "202413", "12", "7.1", " ");
				Assert.Equal("会计期格式错误！请重新输入！", s.Msg);
				s.Grid[s.Grid.Rows.Count - 1, "account_perd"] = "202403";
				s.Form.Confirm();
				Assert.Equal("新增失败！违反唯一性原则！", s.Msg);
			}
		}

		[Fact]
		public void RateCarriedForwardCannotBeChangedAndKeysStayLocked()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM07"))
			{
				AddRate(s, "202403", "12", "7.1", "Y");
				AddRate(s, "202404", "12", "7.1", " ");
				s.Form.PressKey(4);
				// Row 1 has jz_flag Y, so adjust_rate refuses editing and the status line gives
				// the reason. In row 2 the key column currency_kind stays locked while adjust_rate
				// opens; FinishEditing(true) cancels that editor.
				Assert.False(s.Grid.StartEditing(1, s.Grid.Cols["adjust_rate"].Index));
				Assert.Equal("本月汇兑损益已经结转,调整汇率不允许修改!", s.Msg);
				Assert.False(s.Grid.StartEditing(2, s.Grid.Cols["currency_kind"].Index));
				Assert.True(s.Grid.StartEditing(2, s.Grid.Cols["adjust_rate"].Index));
				s.Grid.FinishEditing(true);
			}
		}

		[Fact]
		public void RateF6OpensTheCarryForwardOfTheLedger()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM07"))
			{
				// F6 opens FormACAAP33, found by type name, with the ledger name in its private
				// efCOMPANY_CNAME box. The finally closes it.
				s.Form.PressKey(6);
				Form carry = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "FormACAAP33");
				try
				{
					Assert.Equal("总公司", ((Control)carry.GetType().GetField("efCOMPANY_CNAME", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(carry)).Text);
				}
				finally { carry.Close(); }
			}
		}

		[Fact]
		public void VoucherTypeAddedChangedAndDeleted()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM09"))
			{
				s.AddRow(3, (g, r) => { g[r, "company_code"] = "A1"; g[r, "voucher_type_code"] = "01"; g[r, "voucher_type_desc"] = "收款凭证"; });
				Assert.Equal("新增成功！ 重新查询成功,总行数为1！", s.Msg);

				s.Form.PressKey(4);
				TickOnly(s.Grid, 1);
				s.Grid[1, "voucher_type_desc"] = "付款凭证";
				s.Form.Confirm();
				Assert.Equal("修改成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("付款凭证", s.Grid[1, "voucher_type_desc"]);

				s.Form.PressKey(5);
				TickOnly(s.Grid, 1);
				s.Form.Confirm();
				Assert.Equal("删除成功！ 重新查询成功,没有查询到记录！", s.Msg);
			}
		}

		[Fact]
		public void VoucherTypeDuplicateOrWrongCodeLengthIsRefused()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM09"))
			{
				s.AddRow(3, (g, r) => { g[r, "company_code"] = "A1"; g[r, "voucher_type_code"] = "01"; });
				s.AddRow(3, (g, r) => { g[r, "company_code"] = "A1"; g[r, "voucher_type_code"] = "1"; });
				Assert.Equal("凭证分类代码为2位，请修正!", s.Msg);
				s.Grid[s.Grid.Rows.Count - 1, "voucher_type_code"] = "01";
				s.Form.Confirm();
				Assert.Equal("新增失败！违反唯一性原则！", s.Msg);
			}
		}

		[Fact]
		public void DepartmentLedgerCellButtonFillsCodeAndName()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			MaintenanceTests.AddLedger("B2", "分公司");
			using (Screen s = new Screen("ACAAM02"))
			{
				s.Form.PressKey(3);
				// F3 leaves the new row as the last grid row. Its ledger cell button lists A1 and
				// B2, and picking B2 fills both code and name.
				int r = s.Grid.Rows.Count - 1;
				Assert.Equal(new[] { "A1", "B2" }, PickInCell(s, "efGrid1_CellButtonClick", r, "company_code", 2));
				Assert.Equal("B2", s.Grid[r, "company_code"]);
				Assert.Equal("分公司", s.Grid[r, "company_cname"]);
			}
		}

		[Fact]
		public void RateCurrencyCellListOffersTheLedgersCurrencies()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			using (Screen s = new Screen("ACAAM06"))
			{
				AddCurrency(s, "11", "人民币");
				AddCurrency(s, "12", "美元");
			}
			// Currencies are added on ACAAM06 first and that screen is closed, so the rate
			// screen's currency cell list has entries to offer.
			using (Screen s = new Screen("ACAAM07"))
			{
				s.Form.PressKey(3);
				int r = s.Grid.Rows.Count - 1;
				Assert.Equal(new[] { "11", "12" }, PickInCell(s, "efGrid1_CellList", r, "currency_kind", 2));
				// Only the period is typed by hand. The picked currency also brings its name 美元
				// into the saved row.
				s.Grid[r, "account_perd"] = "202403";
				s.Form.Confirm();
				Assert.Equal("新增成功！ 重新查询成功,总行数为1！", s.Msg);
				Assert.Equal("12", s.Grid[1, "currency_kind"]);
				Assert.Equal("美元", s.Grid[1, "currency_cname"]);
			}
		}

		[Fact]
		public void VoucherTypeLedgerDropDownAndCellListChooseTheLedger()
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			MaintenanceTests.AddLedger("B2", "分公司");
			using (Screen s = new Screen("ACAAM09"))
			{
				s.Form.PressKey(3);
				int r = s.Grid.Rows.Count - 1;
				Assert.Equal(new[] { "A1", "B2" }, PickInCell(s, "efGrid1_CellList", r, "company_code", 2));
				s.Grid[r, "voucher_type_code"] = "01";
				s.Form.Confirm();
				// The saved row belongs to B2 while the screen still filters on A1, so the requery
				// finds nothing. Choosing B2 in the ledger box and querying again shows the row.
				Assert.Equal("新增成功！ 重新查询成功,没有查询到记录！", s.Msg);
				Assert.Equal(new[] { "A1", "B2" }, Pick(s, "efComboBox1", 2));
				Assert.Equal("分公司", s.Get<EFTextBox>("efTextBox1").Text);
				s.Form.PressKey(2);
				Assert.Equal("查询成功,总行数为1！", s.Msg);
				Assert.Equal("B2", s.Grid[1, "company_code"]);
			}
		}
	}
}
