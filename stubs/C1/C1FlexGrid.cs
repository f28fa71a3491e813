// Stand-in for the C1FlexGrid grid: own code, written from the callers in src/, that keeps the
// cells itself and shows them in a Windows Forms DataGridView in virtual mode.
//
// Row 0 is the header row (Rows.Fixed = 1) and holds the captions; data rows are 1..Rows.Count-1.
// Column 0 is the fixed row-header column (Cols.Fixed = 1); ColumnInfo lists the others.
// ColumnInfo format (this stand-in's own): one column per line,
//     name,caption[,type[,width[,button]]]
// type is string (the default), bool (a tick box), int or decimal; width 0 hides the column;
// a 5th field "button" shows the cells as buttons that raise CellButtonClick.
// Subtotal node rows (IsNode) hold the caption in the Tree.Column cell (column 0 shows in the row
// header), the group value in the groupOn column and the sum in the totalOn column.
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
	public enum AllowMergingEnum { None, Nodes }
	public enum SubtotalPositionEnum { BelowData, AboveData }
	public enum AggregateEnum { None, Clear, Sum }
	public enum DisplayEnum { Stack, None }
	[Flags] public enum TreeStyleFlags { None = 0, Symbols = 1, Lines = 2, ButtonBar = 4 }

	public class DragRowColEventArgs : EventArgs
	{
		public DragRowColEventArgs(int col, int position) { Col = col; Position = position; }
		public int Col { get; private set; }
		public int Position { get; private set; }
	}

	public delegate void DragRowColEventHandler(object sender, DragRowColEventArgs e);

	public class CellStyle
	{
		public string Name { get; internal set; }
		public Type DataType { get; set; } = typeof(string);
		public string Format { get; set; }
		public DisplayEnum Display { get; set; }
		public Color BackColor { get; set; } = Color.Empty;
	}

	public class CellStyleCollection
	{
		private readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>();
		public CellStyle this[string name] { get { return styles[name]; } }

		// A style of that name, new or the one added before.
		public CellStyle Add(string name)
		{
			CellStyle cs;
			if (!styles.TryGetValue(name, out cs)) styles[name] = cs = new CellStyle { Name = name };
			return cs;
		}
	}

	public class GridTree
	{
		public int Column { get; set; }
		public Color LineColor { get; set; }
		public TreeStyleFlags Style { get; set; }
	}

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
		private CellStyle style;
		public bool Visible
		{
			get { return visible; }
			set { visible = value; Changed(); }
		}
		public CellStyle Style
		{
			get { return style; }
			set { style = value; Changed(); }
		}
		private void Changed()
		{
			if (grid == null) return;
			if (this is Column) grid.Rebuild(); else grid.Refill();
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
		public Column() { Style = new CellStyle(); }
		public Type DataType { get { return Style.DataType; } set { Style.DataType = value; } }
		public bool HasButton { get; set; }
		public int Width { get; set; } = 80;
		public IDictionary DataMap { get; set; }
		public int Index { get { return grid.Cols.IndexOf(this); } }
	}

	public class RowCollection : IEnumerable
	{
		private readonly C1FlexGridBase grid;
		internal readonly List<Row> list = new List<Row>();
		internal RowCollection(C1FlexGridBase g) { grid = g; Count = 1; }

		public int Fixed { get { return 1; } set { } }
		public int DefaultSize { get; set; }
		public Row this[int i] { get { return list[i]; } }
		public int IndexOf(Row r) { return list.IndexOf(r); }
		public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
		public void Insert(int i) { list.Insert(i, new Row { grid = grid }); grid.Refill(); }
		public void Remove(int i) { list.RemoveAt(i); grid.Refill(); }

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
			view.CellValidating += (s, e) =>
			{
				object v;
				e.Cancel = view.IsCurrentCellInEditMode && !Util.CellText.TryChange(e.FormattedValue, Cols[e.ColumnIndex + 1].DataType, out v);
			};
			view.CellContentClick += (s, e) =>
			{
				if (e.RowIndex >= 0 && Cols[e.ColumnIndex + 1].HasButton && CanEdit(e.RowIndex + 1, e.ColumnIndex + 1) && CellButtonClick != null)
					CellButtonClick(this, new RowColEventArgs(e.RowIndex + 1, e.ColumnIndex + 1));
			};
			view.CellFormatting += (s, e) =>
			{
				CellStyle cs = e.RowIndex + 1 < Rows.Count ? Rows[e.RowIndex + 1].Style : null;
				if (cs != null && !cs.BackColor.IsEmpty) e.CellStyle.BackColor = cs.BackColor;
			};
			view.ColumnHeaderMouseClick += (s, e) => { if (AllowSorting != AllowSortingEnum.None) Sort(e.ColumnIndex + 1); };
			view.ColumnDisplayIndexChanged += (s, e) =>
			{
				if (!building && afterDragColumn != null)
					afterDragColumn(this, new DragRowColEventArgs(e.Column.Index + 1, e.Column.DisplayIndex + 1));
			};
			Controls.Add(view);
		}

		public RowCollection Rows { get; private set; }
		public ColumnCollection Cols { get; private set; }
		public bool AllowEditing { get; set; } = true;
		public AllowSortingEnum AllowSorting { get; set; }
		public DrawModeEnum DrawMode { get; set; }
		public FocusRectEnum FocusRect { get; set; }
		public KeyActionEnum KeyActionEnter { get; set; } = KeyActionEnum.MoveDown;
		public KeyActionEnum KeyActionTab { get; set; } = KeyActionEnum.MoveAcross;
		public bool ShowCursor { get; set; }
		public bool AllowDelete { get; set; }
		public AllowMergingEnum AllowMerging { get; set; }
		public SubtotalPositionEnum SubtotalPosition { get; set; }
		public string StyleInfo { get; set; }
		public CellStyleCollection Styles { get; } = new CellStyleCollection();
		public GridTree Tree { get; } = new GridTree();

		// Off: changes are kept but not painted until it is turned back on.
		public bool Redraw
		{
			get { return redraw; }
			set { redraw = value; if (value) Refill(); }
		}
		private bool redraw = true, building, headers;

		// Dragging columns is turned on when someone listens for it.
		private DragRowColEventHandler afterDragColumn;
		public event DragRowColEventHandler AfterDragColumn
		{
			add { afterDragColumn += value; view.AllowUserToOrderColumns = true; }
			remove { afterDragColumn -= value; }
		}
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
					c.HasButton = f.Length > 4 && f[4].Trim() == "button";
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

		// Stores the value converted to the column's type; raises CellChanged when the value changed.
		public bool SetData(int row, int col, object value)
		{
			Column c = Cols[col];
			if (row == 0) { c.Caption = Convert.ToString(value); Rebuild(); return true; }
			if (c.DataType == typeof(bool) && value != null && !(value is bool))
			{
				string s = value.ToString().Trim();
				value = s == "1" || s == "Y" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
			}
			object old;
			bool same = Rows[row].data.TryGetValue(c, out old) && Equals(old, value);
			Rows[row].data[c] = value;
			OnDataChanged(row, col);
			if (redraw && row <= view.RowCount && col >= 1 && col <= view.ColumnCount) view.InvalidateCell(col - 1, row - 1);
			if (CellChanged != null && !same) CellChanged(this, new RowColEventArgs(row, col));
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

		// Ends the edit under way; false when the typed value is rejected (it does not fit the type).
		public bool FinishEditing(bool cancel)
		{
			if (!cancel) return view.EndEdit();
			view.CancelEdit();
			view.EndEdit();
			return true;
		}

		public bool StartEditing(int row, int col)
		{
			Select(row, col);
			return Row == row && Col == col && view.BeginEdit(true);
		}

		public int Row
		{
			get { return view.CurrentCell == null ? -1 : view.CurrentCell.RowIndex + 1; }
			set { Select(value, Col > 0 ? Col : Enumerable.Range(1, Cols.Count - 1).FirstOrDefault(i => Cols[i].Visible)); }
		}
		public int Col { get { return view.CurrentCell == null ? -1 : view.CurrentCell.ColumnIndex + 1; } }

		// The far end of the selection: the selected cell furthest from the current one.
		public int RowSel { get { DataGridViewCell c = SelEnd(); return c == null ? -1 : c.RowIndex + 1; } }
		public int ColSel { get { DataGridViewCell c = SelEnd(); return c == null ? -1 : c.ColumnIndex + 1; } }

		private DataGridViewCell SelEnd()
		{
			DataGridViewCell cur = view.CurrentCell;
			if (cur == null) return null;
			return view.SelectedCells.Cast<DataGridViewCell>().Concat(new[] { cur })
				.OrderByDescending(c => Math.Abs(c.RowIndex - cur.RowIndex) + Math.Abs(c.ColumnIndex - cur.ColumnIndex)).First();
		}

		// The first row from rowStart whose cell in col is text (fullMatch) or starts with it;
		// wrap goes on from the first data row. -1 when there is none.
		public int FindRow(string text, int rowStart, int col, bool caseSensitive, bool fullMatch, bool wrap)
		{
			StringComparison cmp = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			int n = Rows.Count - 1;
			for (int k = 0; k < n; k++)
			{
				int r = rowStart + k;
				if (r >= Rows.Count) { if (!wrap) break; r = r - Rows.Count + 1; }
				if (r < 1) continue;
				string v = Convert.ToString(GetData(r, col)) ?? "";
				if (fullMatch ? string.Equals(v, text, cmp) : v.StartsWith(text, cmp)) return r;
			}
			return -1;
		}

		// Widths to fit the captions and the cells.
		public void AutoSizeCols()
		{
			view.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
			foreach (DataGridViewColumn dc in view.Columns) Cols[dc.Index + 1].Width = dc.Width;
		}

		// Clear removes the node rows; Sum adds a node row to each run of equal values in groupOn
		// (below or above it, per SubtotalPosition) with the run's total of totalOn.
		public void Subtotal(AggregateEnum function) { Subtotal(function, 0, 0, 0, null); }

		public void Subtotal(AggregateEnum function, int level, int groupOn, int totalOn, string caption)
		{
			List<Row> list = Rows.list;
			if (function == AggregateEnum.Clear) { list.RemoveAll(r => r.IsNode); Refill(); return; }
			if (function != AggregateEnum.Sum) return;
			for (int i = 1; i < list.Count; )
			{
				if (list[i].IsNode) { i++; continue; }
				object key = GetData(i, groupOn);
				int end = i;
				decimal sum = 0;
				for (; end < list.Count && !list[end].IsNode && Equals(Convert.ToString(GetData(end, groupOn)), Convert.ToString(key)); end++)
				{
					object v = GetData(end, totalOn);
					if (v != null && Convert.ToString(v).Trim() != "") sum += Convert.ToDecimal(v, CultureInfo.InvariantCulture);
				}
				Row node = new Row { grid = this, IsNode = true };
				node.data[Cols[Tree.Column]] = caption + key;
				if (groupOn != Tree.Column) node.data[Cols[groupOn]] = key;
				node.data[Cols[totalOn]] = sum;
				list.Insert(SubtotalPosition == SubtotalPositionEnum.AboveData ? i : end, node);
				i = end + 1;
			}
			Refill();
		}

		// Sorts the data rows by a column, ascending, or descending when already ascending.
		private void Sort(int col)
		{
			FinishEditing(true);
			List<Row> list = Rows.list;
			Column c = Cols[col];
			Func<Row, object> key = r => { object v; return r.data.TryGetValue(c, out v) ? v : null; };
			Comparer<object> cmp = Comparer<object>.Create((a, b) => a == null ? (b == null ? 0 : -1) : b == null ? 1
				: a.GetType() == b.GetType() && a is IComparable ? ((IComparable)a).CompareTo(b) : string.CompareOrdinal(a.ToString(), b.ToString()));
			List<Row> data = list.Skip(1).ToList();
			bool asc = data.Zip(data.Skip(1), (a, b) => cmp.Compare(key(a), key(b)) <= 0).All(x => x);
			data = (asc ? data.OrderByDescending(key, cmp) : data.OrderBy(key, cmp)).ToList();
			list.RemoveRange(1, data.Count);
			list.AddRange(data);
			Refill();
		}

		// Enter and Tab move per KeyActionEnter/KeyActionTab; Delete removes the row when AllowDelete.
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			KeyActionEnum action = keyData == Keys.Enter ? KeyActionEnter : keyData == Keys.Tab ? KeyActionTab : KeyActionEnum.None;
			if (action != KeyActionEnum.None && Row > 0)
			{
				if (view.IsCurrentCellInEditMode && !view.EndEdit()) return true;
				int r = Row, c = Col;
				if (action == KeyActionEnum.MoveDown) r++;
				else
				{
					do { c++; if (c >= Cols.Count) { c = 1; r++; } } while (r < Rows.Count && !Cols[c].Visible);
				}
				// Past the last row Tab (and MoveAcrossOut) leaves the grid; Enter stays.
				if (r >= Rows.Count && (keyData == Keys.Tab || action == KeyActionEnum.MoveAcrossOut)) return base.ProcessCmdKey(ref msg, keyData);
				if (r < Rows.Count) Select(r, c);
				return true;
			}
			if (keyData == Keys.Delete && AllowDelete && !view.IsCurrentCellInEditMode && Row > 0)
			{
				Rows.Remove(Row);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		public void Select(int row, int col) { Select(row, col, true); }

		public void Select(int row, int col, bool show)
		{
			if (row >= 1 && row < Rows.Count && col >= 1 && col < Cols.Count && Cols[col].Visible && Rows[row].Visible)
				view.CurrentCell = view[col - 1, row - 1];
		}

		// Whether the user may edit a cell: the grid and the column allow it and no BeforeEdit
		// handler cancels.
		internal bool CanEdit(int row, int col)
		{
			if (!AllowEditing || !Cols[col].AllowEditing || Rows[row].IsNode) return false;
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
			Util.CellText.TryChange(value, Cols[col].DataType, out value);
			SetData(row, col, value);
		}

		// Makes the view's columns anew; the current cell stays where it was.
		internal void Rebuild()
		{
			if (Cols == null || Rows == null) return;
			int row = Row, col = Col;
			building = true;
			view.Columns.Clear();
			for (int i = 1; i < Cols.Count; i++)
			{
				Column c = Cols[i];
				DataGridViewColumn dc = c.DataType == typeof(bool) ? new DataGridViewCheckBoxColumn()
					: c.HasButton ? new DataGridViewButtonColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
				dc.HeaderText = c.Caption;
				dc.Name = c.Name;
				dc.Width = Math.Max(c.Width, 20);
				dc.Visible = c.Visible;
				dc.SortMode = DataGridViewColumnSortMode.NotSortable;
				view.Columns.Add(dc);
			}
			building = false;
			Refill();
			if (row > 0) { Select(row, col); if (Row != row) Row = row; }
		}

		internal void Refill()
		{
			if (Rows == null) return;
			if (view.Columns.Count > 0) view.RowCount = Math.Max(Rows.Count - 1, 0);
			if (view.Columns.Count > 0 && redraw)
			{
				// Hidden rows are hidden in the view; column 0 (the row header) shows node captions.
				for (int i = 1; i < Rows.Count; i++)
				{
					Row r = Rows[i];
					if (((view.Rows.GetRowState(i - 1) & DataGridViewElementStates.Visible) != 0) != r.Visible)
						view.Rows[i - 1].Visible = r.Visible;
					object head;
					if (!r.IsNode || !r.data.TryGetValue(Cols[0], out head)) head = null;
					if (head != null && !headers) { headers = true; view.RowHeadersWidth = 120; }
					if (headers) view.Rows[i - 1].HeaderCell.Value = head;
				}
			}
			if (redraw) view.Invalidate();
			OnDataChanged(-1, -1);
		}
	}

	public class C1FlexGrid : C1FlexGridBase
	{
	}
}
