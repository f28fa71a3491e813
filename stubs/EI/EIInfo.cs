// Stand-in for the EI framework: EIInfo, the blocks of named columns and rows a form sends to a
// service and gets back, and EITuxedo, which hands a call to the server replacement (Server/).
// Written from the callers in src/. Blocks, rows and columns are 1-based in the Set/Get methods;
// blk_info[] and blk_now are 0-based.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace EI
{
	public class EIInfo
	{
		public class eiinfo_sys
		{
			public int flag;
			public int sqlcode;
			public string msg = "";
			public string sqlmes = "";
			public string userid = EF.EF_Args.formUserId;
			public string username = EF.EF_Args.formUserName;
			public string formname;
		}

		public class blkinfo
		{
			public readonly List<string> names = new List<string>();
			public readonly List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();

			public string[] colcname = new string[0];
			public int[] collen = new int[0];
			public string[] coltype = new string[0];

			public int Row { get { return rows.Count; } }
			public int row { get { return rows.Count; } }
			public int col { get { return names.Count; } }

			// The values by row and column, both from 0.
			public string[,] colvalue
			{
				get
				{
					string[,] v = new string[rows.Count, names.Count];
					for (int r = 0; r < rows.Count; r++)
						for (int c = 0; c < names.Count; c++)
							v[r, c] = Get(r + 1, names[c]);
					return v;
				}
			}

			// A value by row (from 0) and column name.
			public string this[int row, string name] { get { return Get(row + 1, name); } }

			internal void Name(int col, string name)
			{
				while (names.Count < col) names.Add("");
				names[col - 1] = name;
				if (colcname.Length < names.Count)
				{
					Array.Resize(ref colcname, names.Count);
					Array.Resize(ref collen, names.Count);
					Array.Resize(ref coltype, names.Count);
				}
			}

			// A column not yet named is added after the others.
			internal void Set(int row, string name, object value)
			{
				if (!names.Contains(name, StringComparer.OrdinalIgnoreCase)) names.Add(name);
				while (rows.Count < row) rows.Add(new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
				rows[row - 1][name] = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
			}

			public string Get(int row, string name)
			{
				string v;
				return row >= 1 && row <= rows.Count && rows[row - 1].TryGetValue(name, out v) ? v : "";
			}
		}

		public class edinfo
		{
			public string[] pk_val = new string[2];
		}

		public eiinfo_sys sys_info = new eiinfo_sys();
		public blkinfo[] blk_info = { new blkinfo() };
		public edinfo ed_info = new edinfo();
		public int blk_now;

		public int BlockNow { get { return blk_now; } set { blk_now = value; } }
		public blkinfo this[int block] { get { return blk_info[block]; } }
		public eiinfo_sys GetSys() { return sys_info; }

		public void AddNewBlock()
		{
			Array.Resize(ref blk_info, blk_info.Length + 1);
			blk_info[blk_info.Length - 1] = new blkinfo();
		}

		// The forms without a block write the newest block (block 1 until AddNewBlock); a value goes
		// to the newest block that names its column.
		public void SetColName(int col, string colName) { SetColName(blk_info.Length, col, colName); }
		public void SetColName(int block, int col, string colName) { blk_info[block - 1].Name(col, colName); }
		public void SetColVal(int row, string colName, object value)
		{
			int named = Array.FindLastIndex(blk_info, b => b.names.Contains(colName, StringComparer.OrdinalIgnoreCase));
			SetColVal(named < 0 ? blk_info.Length : named + 1, row, colName, value);
		}
		public void SetColVal(int block, int row, string colName, object value) { blk_info[block - 1].Set(row, colName, value); }
		public void SetColVal(int row, int col, string value) { SetColVal(blk_info.Length, row, col, value); }
		public void SetColVal(int block, int row, int col, string value) { SetColVal(block, row, blk_info[block - 1].names[col - 1], value); }
		public string GetColVal(int row, string colName) { return GetColVal(blk_now + 1, row, colName); }
		public string GetColVal(int block, int row, string colName) { return blk_info[block - 1].Get(row, colName); }

		// The newest block gets the grid: every column but the fixed one, every data row; columns
		// already named in the block stay.
		public void SetBlockVal(EF.EFGrid grid)
		{
			for (int c = 1; c < grid.Cols.Count; c++)
				for (int r = 1; r < grid.Rows.Count; r++)
					SetColVal(blk_info.Length, r, grid.Cols[c].Name, grid[r, c]);
		}

		// The grid gets the current block's rows, in its columns of the same names; rows come unticked.
		public void GetBlockVal(EF.EFGrid grid) { GetBlockVal(grid, false); }

		// With newColumns the grid first gets the block's columns, captions from colcname.
		public void GetBlockVal(EF.EFGrid grid, bool newColumns)
		{
			blkinfo b = blk_info[blk_now];
			if (newColumns)
				grid.ColumnInfo = string.Join("\n", b.names.Select((n, i) => n + "," + (b.colcname[i] ?? n).Replace(",", " ")));
			grid.Rows.Count = 1;
			grid.Rows.Count = b.Row + 1;
			for (int c = 1; c < grid.Cols.Count; c++)
				for (int r = 1; r <= b.Row; r++)
					if (b.names.Contains(grid.Cols[c].Name, StringComparer.OrdinalIgnoreCase))
						grid[r, c] = b.Get(r, grid.Cols[c].Name);
					else if (grid.Cols[c].Name == "check_option")
						grid[r, c] = false;
		}

		// Writes block `block` as XML: under the root element `prefix`, one `recordName` element a
		// row with an element a column; ns, when given, is their namespace.
		public void WriteXmlFile(string prefix, string recordName, string ns, int block, string fileName)
		{
			blkinfo b = blk_info[block - 1];
			using (XmlWriter w = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
			{
				w.WriteStartElement(prefix, ns);
				for (int r = 1; r <= b.Row; r++)
				{
					w.WriteStartElement(recordName, ns);
					foreach (string n in b.names)
						w.WriteElementString(n, ns, b.Get(r, n));
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
		}

		// Shows the current block's rows as a pick list at `at`, with the column captions as
		// headings and the cursor in column colName; double-click or Enter picks a row. Returns
		// that row (from 1), or -1 when none is picked.
		public int GetDropDownChoice(Rectangle at, int visibleRows, string colName)
		{
			blkinfo b = blk_info[blk_now];
			DataGridView list = new DataGridView();
			list.Dock = DockStyle.Fill;
			list.ReadOnly = true;
			list.AllowUserToAddRows = false;
			list.RowHeadersVisible = false;
			list.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			for (int c = 0; c < b.col; c++)
				list.Columns.Add(b.names[c], b.colcname[c] ?? b.names[c]);
			for (int r = 1; r <= b.Row; r++)
				list.Rows.Add(b.names.Select(n => (object)b.Get(r, n).Trim()).ToArray());
			if (b.Row > 0 && list.Columns.Contains(colName))
				list.CurrentCell = list[colName, 0];
			using (Form pop = new Form())
			{
				pop.Text = "请选择";
				pop.StartPosition = FormStartPosition.Manual;
				pop.Location = new Point(at.Left, at.Bottom);
				pop.Size = new Size(Math.Max(at.Width, 360), 60 + list.RowTemplate.Height * visibleRows);
				pop.Controls.Add(list);
				list.CellDoubleClick += delegate { pop.DialogResult = DialogResult.OK; };
				list.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { e.Handled = true; pop.DialogResult = DialogResult.OK; } };
				return pop.ShowDialog() == DialogResult.OK && list.CurrentRow != null ? list.CurrentRow.Index + 1 : -1;
			}
		}
	}

	public static class EITuxedo
	{
		// Never throws to the caller: an error becomes flag -1 with its message.
		public static EIInfo CallService(string serviceName, EIInfo inInfo)
		{
			try
			{
				return Server.Services.Call(serviceName, inInfo);
			}
			catch (Exception e)
			{
				EIInfo reply = new EIInfo();
				reply.sys_info.flag = -1;
				reply.sys_info.sqlcode = -2;
				reply.sys_info.msg = "服务 " + serviceName + " 调用失败: " + e.Message;
				return reply;
			}
		}
	}
}
