using System;
using System.Drawing;
using System.Windows.Forms;
using EF;
using EI;

namespace AC
{
	/// <summary>
	/// 公共函数: 帐套等代码的初始默认值与下拉列表, SQL 经 acapdynsql 服务执行
	/// </summary>
	public class Class1_sm
	{
		//执行查询, 返回结果数据块 (块1)
		private static EIInfo 查询(string sql)
		{
			EIInfo inBlock = new EIInfo();
			inBlock.SetColName(1, "code_class");
			inBlock.SetColVal(1, "code_class", sql);
			return EITuxedo.CallService("acapdynsql", inBlock);
		}

		//把代码放入下拉框 (下拉列表式的下拉框要先有这一项)
		private static void 设代码(EFComboBox code, string value)
		{
			if (!code.Items.Contains(value)) code.Items.Add(value);
			code.SelectedItem = value;
		}

		//初始默认值: 第一行的代码放入下拉框, 名称放入文本框
		public static void 初始默认值(string sql, EFComboBox code, EFTextBox name)
		{
			EIInfo outBlock = 查询(sql);
			if (outBlock.sys_info.flag != 0 || outBlock.blk_info[0].Row == 0) return;
			设代码(code, outBlock.GetColVal(1, outBlock.blk_info[0].names[0]).Trim());
			name.Text = outBlock.GetColVal(1, outBlock.blk_info[0].names[1]).Trim();
		}

		public static void 初始默认值(string sql, EFComboBox code, EFTextBox name, object sender)
		{
			初始默认值(sql, code, name);
		}

		//下拉列表: 显示查询结果供选择, 选中行的第一列放入下拉框, 第二列放入文本框
		public static void 下拉列表(string sql, EFComboBox code, EFTextBox name)
		{
			EIInfo outBlock = 查询(sql);
			int row = 选择(outBlock, code);
			if (row < 1) return;
			设代码(code, outBlock.GetColVal(row, outBlock.blk_info[0].names[0]).Trim());
			name.Text = outBlock.GetColVal(row, outBlock.blk_info[0].names[1]).Trim();
		}

		public static void 下拉列表(string sql, EFComboBox code, EFTextBox name, object sender)
		{
			下拉列表(sql, code, name);
		}

		//选择窗口: 以列的中文名为标题列出各行, 双击或回车选中; 返回所选行 (从1起), 未选返回 -1
		private static int 选择(EIInfo outBlock, Control at)
		{
			EIInfo.blkinfo blk = outBlock.blk_info[0];
			if (outBlock.sys_info.flag != 0 || blk.Row == 0)
			{
				MessageBox.Show(outBlock.sys_info.flag != 0 ? outBlock.sys_info.msg : "没有可选择的记录!");
				return -1;
			}
			DataGridView list = new DataGridView();
			list.Dock = DockStyle.Fill;
			list.ReadOnly = true;
			list.AllowUserToAddRows = false;
			list.RowHeadersVisible = false;
			list.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			foreach (string col in blk.names) list.Columns.Add(col, col);
			for (int i = 1; i <= blk.Row; i++)
				list.Rows.Add(blk.names.ConvertAll(c => (object)outBlock.GetColVal(i, c).Trim()).ToArray());
			Form pop = new Form();
			pop.Text = "请选择";
			pop.StartPosition = FormStartPosition.Manual;
			pop.Location = at.PointToScreen(new Point(0, at.Height));
			pop.Size = new Size(360, 240);
			pop.Controls.Add(list);
			list.CellDoubleClick += delegate { pop.DialogResult = DialogResult.OK; };
			list.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { e.Handled = true; pop.DialogResult = DialogResult.OK; } };
			int row = pop.ShowDialog() == DialogResult.OK && list.CurrentRow != null ? list.CurrentRow.Index + 1 : -1;
			pop.Dispose();
			return row;
		}
	}
}
