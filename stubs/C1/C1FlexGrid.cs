// Stand-in for the C1FlexGrid grid: own code, written from the callers in src/, that keeps the
// cells itself and shows them in a Windows Forms DataGridView in virtual mode.
//
// Row 0 is the header row (Rows.Fixed = 1) and holds the captions; data rows are 1..Rows.Count-1.
// Column 0 is the fixed row-header column (Cols.Fixed = 1); ColumnInfo lists the others.
// ColumnInfo format (this stand-in's own): one column per line,
//     name,caption[,type[,width]]
// type is string (the default), bool (a tick box), int or decimal; width 0 hides the column.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public enum AllowSortingEnum { None, SingleColumn, MultiColumn }
	public enum DrawModeEnum { Normal, OwnerDraw }
	public enum FocusRectEnum { None, Light, Heavy, Solid, Inset, Raised }
	public enum KeyActionEnum { None, MoveDown, MoveAcross, MoveAcrossOut }

	public class RowColEventArgs : EventArgs
	{
		public RowColEventArgs(int row, int col) { Row = row; Col = col; }
		public int Row { get; private set; }
		public int Col { get; private set; }
		public bool Cancel { get; set; }
	}

	public delegate void RowColEventHandler(object sender, RowColEventArgs e);

	public class RowCol
	{
		internal C1FlexGridBase grid;
		private bool visible = true;
		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (this is Column && grid != null) grid.Rebuild(); }
		}
		public bool AllowEditing { get; set; } = true;
		public object UserData { get; set; }
	}

	public class Row : RowCol
	{
		internal readonly Dictionary<Column, object> data = new Dictionary<Column, object>();
		public bool IsNode { get; set; }
		public int Index { get { return grid.Rows.IndexOf(this); } }
	}

	public class Column : RowCol
	{
		public string Name { get; set; }
		public string Caption { get; set; }
		public Type DataType { get; set; } = typeof(string);
		public int Width { get; set; } = 80;
		public IDictionary DataMap { get; set; }
		public int Index { get { return grid.Cols.IndexOf(this); } }
	}

	public class RowCollection : IEnumerable
	{
		private readonly C1FlexGridBase grid;
		private readonly List<Row> list = new List<Row>();
		internal RowCollection(C1FlexGridBase g) { grid = g; Count = 1; }

		public int Fixed { get { return 1; } set { } }
		public int DefaultSize { get; set; }
		public Row this[int i] { get { return list[i]; } }
		public int IndexOf(Row r) { return list.IndexOf(r); }
		public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

		// Setting the count adds blank rows at the end or drops the last ones.
		public int Count
		{
			get { return list.Count; }
			set
			{
				while (list.Count < value) list.Add(new Row { grid = grid });
				if (list.Count > value) list.RemoveRange(value, list.Count - value);
				grid.Refill();
			}
		}
	}

	public class ColumnCollection : IEnumerable
	{
		private readonly C1FlexGridBase grid;
		private readonly List<Column> list = new List<Column>();
		internal ColumnCollection(C1FlexGridBase g) { grid = g; Count = 1; }

		public int Fixed { get { return 1; } set { } }
		public Column this[int i] { get { return list[i]; } }
		public Column this[string name] { get { return list.First(c => c.Name == name); } }
		public int IndexOf(Column c) { return list.IndexOf(c); }
		public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
		public bool Contains(string name) { return list.Any(c => c.Name == name); }

		public int Count
		{
			get { return list.Count; }
			set
			{
				while (list.Count < value) list.Add(new Column { grid = grid, Name = "", Caption = "" });
				if (list.Count > value) list.RemoveRange(value, list.Count - value);
				grid.Rebuild();
			}
		}
	}

	public class C1FlexGridBase : UserControl, ISupportInitialize
	{
		private readonly DataGridView view = new DataGridView();
		private string columnInfo;

		public C1FlexGridBase()
		{
			Rows = new RowCollection(this);
			Cols = new ColumnCollection(this);
			view.Dock = DockStyle.Fill;
			view.VirtualMode = true;
			view.AllowUserToAddRows = false;
			view.AllowUserToDeleteRows = false;
			view.RowHeadersWidth = 30;
			view.CellValueNeeded += (s, e) => e.Value = ViewValue(e.RowIndex + 1, e.ColumnIndex + 1);
			view.CellValuePushed += (s, e) => PushValue(e.RowIndex + 1, e.ColumnIndex + 1, e.Value);
			view.CellBeginEdit += (s, e) => e.Cancel = !CanEdit(e.RowIndex + 1, e.ColumnIndex + 1);
			view.CurrentCellDirtyStateChanged += (s, e) =>
			{
				if (view.CurrentCell is DataGridViewCheckBoxCell) view.CommitEdit(DataGridViewDataErrorContexts.Commit);
			};
			view.DataError += (s, e) => e.ThrowException = false;
			Controls.Add(view);
		}

		public RowCollection Rows { get; private set; }
		public ColumnCollection Cols { get; private set; }
		public bool AllowEditing { get; set; } = true;
		public AllowSortingEnum AllowSorting { get; set; }
		public DrawModeEnum DrawMode { get; set; }
		public FocusRectEnum FocusRect { get; set; }
		public KeyActionEnum KeyActionEnter { get; set; }
		public bool ShowCursor { get; set; }
		public event RowColEventHandler BeforeEdit;
		public event RowColEventHandler CellChanged;
		public event RowColEventHandler CellButtonClick;

		public void BeginInit() { }
		public void EndInit() { }

		public string ColumnInfo
		{
			get { return columnInfo; }
			set
			{
				columnInfo = value;
				List<string[]> specs = (value ?? "").Split('\n').Select(l => l.Trim()).Where(l => l != "")
					.Select(l => l.Split(',')).ToList();
				Cols.Count = 1;
				Cols.Count = specs.Count + 1;
				for (int i = 0; i < specs.Count; i++)
				{
					Column c = Cols[i + 1];
					string[] f = specs[i];
					c.Name = f[0].Trim();
					c.Caption = f.Length > 1 ? f[1].Trim() : c.Name;
					string type = f.Length > 2 ? f[2].Trim() : "string";
					c.DataType = type == "bool" ? typeof(bool) : type == "int" ? typeof(int) : type == "decimal" ? typeof(decimal) : typeof(string);
					c.Width = f.Length > 3 ? int.Parse(f[3].Trim()) : 80;
					c.Visible = c.Width > 0;
				}
				Rebuild();
			}
		}

		public object this[int row, int col]
		{
			get { return GetData(row, col); }
			set { SetData(row, col, value); }
		}

		public object this[int row, string col]
		{
			get { return GetData(row, col); }
			set { SetData(row, col, value); }
		}

		public object GetData(int row, int col)
		{
			Column c = Cols[col];
			if (row == 0) return c.Caption;
			object v;
			return Rows[row].data.TryGetValue(c, out v) ? v : null;
		}

		public object GetData(int row, string col) { return GetData(row, Cols[col].Index); }

		public bool SetData(int row, string col, object value) { return SetData(row, Cols[col].Index, value); }

		// Stores the value converted to the column's type; raises CellChanged.
		public bool SetData(int row, int col, object value)
		{
			Column c = Cols[col];
			if (row == 0) { c.Caption = Convert.ToString(value); Rebuild(); return true; }
			if (c.DataType == typeof(bool) && value != null && !(value is bool))
			{
				string s = value.ToString().Trim();
				value = s == "1" || s == "Y" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
			}
			Rows[row].data[c] = value;
			OnDataChanged(row, col);
			if (row <= view.RowCount && col <= view.ColumnCount) view.InvalidateCell(col - 1, row - 1);
			if (CellChanged != null) CellChanged(this, new RowColEventArgs(row, col));
			return true;
		}

		protected virtual void OnDataChanged(int row, int col) { }

		// The cell as shown: through the column's DataMap where it has one.
		public string GetDataDisplay(int row, int col)
		{
			object v = GetData(row, col);
			IDictionary map = Cols[col].DataMap;
			if (map != null && v != null && map.Contains(v)) v = map[v];
			return Convert.ToString(v, CultureInfo.InvariantCulture) ?? "";
		}

		public string GetDataDisplay(int row, string col) { return GetDataDisplay(row, Cols[col].Index); }

		public Control Editor { get { return view.EditingControl; } }

		public void FinishEditing(bool cancel)
		{
			if (cancel) view.CancelEdit(); else view.EndEdit();
		}

		public bool StartEditing(int row, int col)
		{
			Select(row, col);
			return view.BeginEdit(true);
		}

		public int Row { get { return view.CurrentCell == null ? -1 : view.CurrentCell.RowIndex + 1; } }
		public int Col { get { return view.CurrentCell == null ? -1 : view.CurrentCell.ColumnIndex + 1; } }

		public void Select(int row, int col) { Select(row, col, true); }

		public void Select(int row, int col, bool show)
		{
			if (row >= 1 && row < Rows.Count && col >= 1 && col < Cols.Count && Cols[col].Visible)
				view.CurrentCell = view[col - 1, row - 1];
		}

		// Whether the user may edit a cell: the grid and the column allow it and no BeforeEdit
		// handler cancels.
		internal bool CanEdit(int row, int col)
		{
			if (!AllowEditing || !Cols[col].AllowEditing) return false;
			RowColEventArgs e = new RowColEventArgs(row, col);
			if (BeforeEdit != null) BeforeEdit(this, e);
			return !e.Cancel;
		}

		private object ViewValue(int row, int col)
		{
			if (row >= Rows.Count || col >= Cols.Count) return null;
			if (Cols[col].DataType == typeof(bool)) return GetData(row, col) as bool? ?? false;
			return GetDataDisplay(row, col);
		}

		// A value the user entered: a DataMap column takes the key of the text shown.
		private void PushValue(int row, int col, object value)
		{
			IDictionary map = Cols[col].DataMap;
			if (map != null)
				foreach (DictionaryEntry d in map)
					if (Equals(Convert.ToString(d.Value), Convert.ToString(value))) value = d.Key;
			SetData(row, col, value is string && (string)value == "" ? null : value);
		}

		internal void Rebuild()
		{
			if (Cols == null || Rows == null) return;
			view.Columns.Clear();
			for (int i = 1; i < Cols.Count; i++)
			{
				Column c = Cols[i];
				DataGridViewColumn dc = c.DataType == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
				dc.HeaderText = c.Caption;
				dc.Name = c.Name;
				dc.Width = Math.Max(c.Width, 20);
				dc.Visible = c.Visible;
				dc.SortMode = DataGridViewColumnSortMode.NotSortable;
				view.Columns.Add(dc);
			}
			Refill();
		}

		internal void Refill()
		{
			if (Rows == null) return;
			if (view.Columns.Count > 0) view.RowCount = Math.Max(Rows.Count - 1, 0);
			view.Invalidate();
			OnDataChanged(-1, -1);
		}
	}

	public class C1FlexGrid : C1FlexGridBase
	{
	}
}
