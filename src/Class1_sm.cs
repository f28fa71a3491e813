/*
 * Sends SQL text to the acapdynsql service and copies the reply into form controls. The private
 * helpers are shared by all public methods: 查询 runs the call, 值 reads one trimmed cell, 设代码 puts a
 * code into a combo box, and 选择 runs a query and shows a pick list. The 初始默认值 overloads quietly do
 * nothing on a nonzero flag or an empty reply. The 下拉列表 overloads report both cases in a message
 * box through 选择. acdynsql_Hashtable, 存在性 and 显示中文名称 read the reply without looking at
 * sys_info.flag.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using EF;
using EI;

namespace AC
{
	/// <summary>
	/// 公共函数: 代码的初始默认值、下拉列表、代码对照表、存在性检查与中文名称, SQL 经 acapdynsql 服务执行
	/// </summary>
	public class Class1_sm
	{
		//执行查询, 返回结果数据块 (块1)
		private static EIInfo 查询(string sql)
		{
			EIInfo inBlock = new EIInfo();
			// The whole SQL text is sent as the code_class value of row 1. The result rows come
			// back in block 1 of the reply, numbered from 1.
			inBlock.SetColName(1, "code_class");
			inBlock.SetColVal(1, "code_class", sql);
			return EITuxedo.CallService("acapdynsql", inBlock);
		}

		//第 row 行第 col 列 (从0起) 的值, 没有该列时为空
		private static string 值(EIInfo outBlock, int row, int col)
		{
			// A column index past the reply's column count gives "" instead of failing. For
			// example, a two-column reply read at col 3 fills that text box with "".
			return col < outBlock.blk_info[0].col ? outBlock.GetColVal(row, outBlock.blk_info[0].names[col]).Trim() : "";
		}

		//把代码放入下拉框 (下拉列表式的下拉框要先有这一项)
		private static void 设代码(ComboBox code, string value)
		{
			// The Contains check keeps the same code from being added again each time it is
			// picked.
			if (!code.Items.Contains(value)) code.Items.Add(value);
			code.SelectedItem = value;
		}

		//执行查询并列出结果供选择: 返回所选行 (从1起), 未选或无记录返回 -1
		private static int 选择(string sql, Control at, out EIInfo outBlock)
		{
			outBlock = 查询(sql);
			// Both failure cases return -1, so callers that test row < 1 or row > 0 write nothing
			// into their controls.
			if (outBlock.sys_info.flag != 0 || outBlock.blk_info[0].Row == 0)
			{
				MessageBox.Show(outBlock.sys_info.flag != 0 ? outBlock.sys_info.msg : "没有可选择的记录!");
				return -1;
			}
			// The list is placed over the control's screen rectangle and keyed on the first result
			// column.
			return outBlock.GetDropDownChoice(EFFunction.EFGetRectangle(at), 10, outBlock.blk_info[0].names[0]);
		}

		//初始默认值: 第一行的代码放入下拉框, 名称放入文本框
		public static void 初始默认值(string sql, EFComboBox code)
		{
			EIInfo outBlock = 查询(sql);
			if (outBlock.sys_info.flag == 0 && outBlock.blk_info[0].Row > 0) 设代码(code, 值(outBlock, 1, 0));
		}

		public static void 初始默认值(string sql, EFComboBox code, EFTextBox name)
		{
			EIInfo outBlock = 查询(sql);
			if (outBlock.sys_info.flag != 0 || outBlock.blk_info[0].Row == 0) return;
			设代码(code, 值(outBlock, 1, 0));
			name.Text = 值(outBlock, 1, 1);
		}

		/// <summary>
		/// sender is not used; this overload behaves exactly like the three-argument one.
		/// </summary>
		public static void 初始默认值(string sql, EFComboBox code, EFTextBox name, object sender)
		{
			初始默认值(sql, code, name);
		}

		//下拉列表: 选中行的第一列放入下拉框, 其后各列依次放入各文本框
		public static void 下拉列表(string sql, EFComboBox code)
		{
			EIInfo outBlock;
			int row = 选择(sql, code, out outBlock);
			if (row > 0) 设代码(code, 值(outBlock, row, 0));
		}

		public static void 下拉列表(string sql, EFComboBox code, EFTextBox name)
		{
			// The cast picks the overload that takes an object sender. A bare null would bind to
			// the two-text-box overload, which then sets Text on a null col3.
			下拉列表(sql, code, name, (object)null);
		}

		public static void 下拉列表(string sql, EFComboBox code, EFTextBox name, object sender)
		{
			EIInfo outBlock;
			int row = 选择(sql, code, out outBlock);
			if (row < 1) return;
			设代码(code, 值(outBlock, row, 0));
			name.Text = 值(outBlock, row, 1);
		}

		public static void 下拉列表(string sql, EFComboBox code, EFTextBox col2, EFTextBox col3)
		{
			EIInfo outBlock;
			int row = 选择(sql, code, out outBlock);
			if (row < 1) return;
			设代码(code, 值(outBlock, row, 0));
			col2.Text = 值(outBlock, row, 1);
			col3.Text = 值(outBlock, row, 2);
		}

		/// <summary>
		/// Columns 1 to 3 go to EFEnterText of the label texts, and column 4 goes to the text box.
		/// </summary>
		public static void 下拉列表(string sql, EFComboBox code, EFLabelText col2, EFLabelText col3, EFLabelText col4, EFTextBox col5)
		{
			EIInfo outBlock;
			int row = 选择(sql, code, out outBlock);
			if (row < 1) return;
			设代码(code, 值(outBlock, row, 0));
			col2.EFEnterText = 值(outBlock, row, 1);
			col3.EFEnterText = 值(outBlock, row, 2);
			col4.EFEnterText = 值(outBlock, row, 3);
			col5.Text = 值(outBlock, row, 4);
		}

		//表格中的下拉列表: 选中行的代码放入当前单元格, 名称放入同一行的名称列
		public static void 下拉列表(string sql, EFGrid grid, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			下拉列表(sql, grid, null, e);
		}

		public static void 下拉列表(string sql, EFGrid grid, string nameColumn, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			EIInfo outBlock;
			int row = 选择(sql, grid, out outBlock);
			if (row < 1) return;
			grid[e.Row, e.Col] = 值(outBlock, row, 0);
			// With a null nameColumn only the edited cell is written.
			if (nameColumn != null) grid[e.Row, nameColumn] = 值(outBlock, row, 1);
		}

		//代码对照表: 两列结果 (代码, 名称) 作为表格列的 DataMap
		public static void acdynsql_Hashtable(string sql, EFGrid grid, string column)
		{
			EIInfo outBlock = 查询(sql);
			Hashtable ht = new Hashtable();
			for (int i = 1; i <= outBlock.blk_info[0].Row; i++)
				ht[值(outBlock, i, 0)] = 值(outBlock, i, 1);
			grid.Cols[column].DataMap = ht;
		}

		//存在性: 第一行第一列的值 (记录数)
		public static int 存在性(string sql)
		{
			EIInfo outBlock = 查询(sql);
			// Parsing through decimal accepts a count such as "3.00" as well as "3". An empty
			// reply gives 0.
			return outBlock.blk_info[0].Row == 0 ? 0 : Convert.ToInt32(Convert.ToDecimal(值(outBlock, 1, 0)));
		}

		//显示中文名称: 查询结果的第一个值放入文本框, 没有时为空
		public static void 显示中文名称(string sql, EFTextBox name)
		{
			EIInfo outBlock = 查询(sql);
			name.Text = outBlock.blk_info[0].Row == 0 ? "" : 值(outBlock, 1, 0);
		}
	}
}
