// Stand-in for the EI framework: EIInfo, the blocks of named columns and rows a form sends to a
// service and gets back, and EITuxedo, which hands a call to the server replacement (Server/).
// Written from the callers in src/. Blocks, rows and columns are 1-based in the Set/Get methods;
// blk_info[] and blk_now are 0-based.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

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

			public int Row { get { return rows.Count; } }
			public int row { get { return rows.Count; } }
			public int col { get { return names.Count; } }

			internal void Name(int col, string name)
			{
				while (names.Count < col) names.Add("");
				names[col - 1] = name;
			}

			// A column not yet named is added after the others.
			internal void Set(int row, string name, object value)
			{
				if (!names.Contains(name, StringComparer.OrdinalIgnoreCase)) names.Add(name);
				while (rows.Count < row) rows.Add(new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
				rows[row - 1][name] = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
			}

			internal string Get(int row, string name)
			{
				string v;
				return row >= 1 && row <= rows.Count && rows[row - 1].TryGetValue(name, out v) ? v : "";
			}
		}

		public eiinfo_sys sys_info = new eiinfo_sys();
		public blkinfo[] blk_info = { new blkinfo() };
		public int blk_now;

		public void AddNewBlock()
		{
			Array.Resize(ref blk_info, blk_info.Length + 1);
			blk_info[blk_info.Length - 1] = new blkinfo();
		}

		public void SetColName(int col, string colName) { SetColName(1, col, colName); }
		public void SetColName(int block, int col, string colName) { blk_info[block - 1].Name(col, colName); }
		public void SetColVal(int row, string colName, object value) { SetColVal(1, row, colName, value); }
		public void SetColVal(int block, int row, string colName, object value) { blk_info[block - 1].Set(row, colName, value); }
		public string GetColVal(int row, string colName) { return GetColVal(blk_now + 1, row, colName); }
		public string GetColVal(int block, int row, string colName) { return blk_info[block - 1].Get(row, colName); }

		// Block 1 becomes the grid: every column but the fixed one, every data row.
		public void SetBlockVal(EF.EFGrid grid)
		{
			for (int c = 1; c < grid.Cols.Count; c++)
			{
				SetColName(c, grid.Cols[c].Name);
				for (int r = 1; r < grid.Rows.Count; r++)
					SetColVal(r, grid.Cols[c].Name, grid[r, c]);
			}
		}

		// The grid gets the current block's rows, in its columns of the same names.
		public void GetBlockVal(EF.EFGrid grid)
		{
			blkinfo b = blk_info[blk_now];
			grid.Rows.Count = 1;
			grid.Rows.Count = b.Row + 1;
			for (int c = 1; c < grid.Cols.Count; c++)
				if (b.names.Contains(grid.Cols[c].Name, StringComparer.OrdinalIgnoreCase))
					for (int r = 1; r <= b.Row; r++)
						grid[r, c] = b.Get(r, grid.Cols[c].Name);
		}
	}

	public static class EITuxedo
	{
		public static EIInfo CallService(string serviceName, EIInfo inInfo)
		{
			return Server.Services.Call(serviceName, inInfo);
		}
	}
}
