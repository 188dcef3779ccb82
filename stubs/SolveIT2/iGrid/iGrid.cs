// Replacement for the outside grid control library's iGrid, written from its callers in this program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TenTec.Windows.iGridLib
{
    /// <summary>
    /// A grid of keyed columns and rows shown by a DataGridView inside it. Each DataGridView row's
    /// Tag holds its iGRow and each column's Tag its iGCol; cells keep the values as given and show
    /// them through the column's or cell's FormatString.
    /// </summary>
    public class iGrid : UserControl, ISupportInitialize
    {
        /// <summary>
        /// The real iGrid paints its own cells, but this stub shows every row, column and cell
        /// through this DataGridView, so sizing, keys, selection and editing follow DataGridView's
        /// rules rather than iGrid's.
        /// </summary>
        internal readonly DataGridView Grid = new DataGridView();
        // the shown format of DateTime values that have no FormatString
        internal string DateFormat;
        private iGRow curRow;
        private int updating;
        private bool sortDescending;
        private DateTime lastKey;

        public iGrid()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.RowHeadersVisible = false;
            Grid.MultiSelect = false;
            Grid.BackgroundColor = SystemColors.Window;
            Grid.DefaultCellStyle.DataSourceNullValue = null;
            Grid.CellFormatting += Grid_CellFormatting;
            Grid.SelectionChanged += (s, e) => CheckCurRow();
            Grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && CellDoubleClick != null)
                {
                    CellDoubleClick(this, new iGCellDoubleClickEventArgs(e.RowIndex, e.ColumnIndex));
                }
            };
            Grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            Grid.KeyPress += Grid_KeyPress;
            // a check box's click is kept at once, not when the cell is left
            Grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (Grid.CurrentCell is DataGridViewCheckBoxCell)
                {
                    Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            Rows = new iGRowCollection(Grid);
            Cols = new iGColCollection(Grid);
            Cells = new iGCellCollection(Grid, null);
            SearchAsType = new iGSearchAsType(this);
            Controls.Add(Grid);
        }

        public event iGCellDoubleClickEventHandler CellDoubleClick;
        public event EventHandler CurRowChanged;

        public iGRowCollection Rows { get; private set; }
        public iGColCollection Cols { get; private set; }
        public iGCellCollection Cells { get; private set; }
        public iGSearchAsType SearchAsType { get; private set; }
        // column indexes to sort by
        public List<int> SortObject { get; } = new List<int>();
        // column keys to group by (the first is used)
        public List<string> GroupObject { get; } = new List<string>();
        public iGPart Header { get; } = new iGPart();
        public iGPart DefaultRow { get; } = new iGPart();
        public iGPart DefaultCol { get; } = new iGPart();
        public iGPart RowTextCol { get; } = new iGPart();
        public iGPart GridLines { get; } = new iGPart();
        public iGPart DefaultAutoGroupRow { get; } = new iGPart();
        public iGCellStyle[] GroupRowLevelStyles { get; set; }
        public iGControlPaintAppearance Appearance { get; set; }
        public new iGBorderStyle BorderStyle { get; set; }
        public bool FocusRect { get; set; }
        public bool ProcessEnter { get; set; }
        public bool RowTextVisible { get; set; }
        public bool StaySorted { get; set; }

        public bool ReadOnly
        {
            get { return Grid.ReadOnly; }
            set { Grid.ReadOnly = value; }
        }

        public bool RowMode
        {
            get { return Grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect; }
            set { Grid.SelectionMode = value ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect; }
        }

        public bool SingleClickEdit
        {
            get { return Grid.EditMode == DataGridViewEditMode.EditOnEnter; }
            set { Grid.EditMode = value ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2; }
        }

        // columns share the grid's width
        public bool AutoResizeCols
        {
            get { return Grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; }
            set { Grid.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        public List<iGRow> SelectedRows
        {
            get { return Grid.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => (iGRow)r.Tag).ToList(); }
        }

        public new bool Focus()
        {
            return Grid.Focus();
        }

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            updating--;
            CheckCurRow();
        }

        /// <summary>
        /// Sorts by the SortObject columns; rows that are not Sortable stay at the bottom.
        /// </summary>
        public void Sort()
        {
            if (SortObject.Count > 0)
            {
                Grid.Sort(ByRows((x, y) =>
                {
                    if (x.Sortable != y.Sortable)
                    {
                        return x.Sortable ? -1 : 1;
                    }
                    foreach (int col in SortObject)
                    {
                        int c = Compare(x.R.Cells[col].Value, y.R.Cells[col].Value);
                        if (c != 0)
                        {
                            return sortDescending ? -c : c;
                        }
                    }
                    return 0;
                }));
            }
        }

        /// <summary>
        /// Orders the rows by the first GroupObject column, groups in order of first appearance, and
        /// puts a heading row with the group's value above each group.
        /// </summary>
        public void Group()
        {
            // Headings made here are plain read-only rows on a single level taken from
            // GroupObject[0], with no button to collapse a group, unlike iGrid, whose group rows
            // can be collapsed and expanded.
            foreach (iGRow heading in Rows.Where(r => r.IsGroup).ToList())
            {
                Grid.Rows.Remove(heading.R);
            }
            if (GroupObject.Count == 0)
            {
                return;
            }
            string key = GroupObject[0];
            Func<iGRow, string> group = r => Convert.ToString(r.R.Cells[key].Value);
            List<string> groups = Rows.Select(group).Distinct().ToList();
            Dictionary<iGRow, int> order = Rows.ToDictionary(r => r, r => r.Index);
            Grid.Sort(ByRows((x, y) =>
            {
                int c = groups.IndexOf(group(x)) - groups.IndexOf(group(y));
                return c != 0 ? c : order[x] - order[y];
            }));
                        for (int i = Rows.Count - 1; i >= 0; i--)
            {
                string value = group(Rows[i]);
                if (i == 0 || group(Rows[i - 1]) != value)
                {
                    iGRow heading = Rows.Insert(i);
                    heading.IsGroup = true;
                    heading.R.ReadOnly = true;
                    heading.R.Cells[FirstCol.Index].Value = value;
                    heading.R.DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
                    heading.BackColor = GroupRowLevelStyles != null && GroupRowLevelStyles.Length > 0 ? GroupRowLevelStyles[0].BackColor : SystemColors.ControlLight;
                    if (DefaultAutoGroupRow.Height > 0)
                    {
                        heading.R.Height = DefaultAutoGroupRow.Height;
                    }
                }
            }
        }

        /// <summary>
        /// Makes current the first shown row whose text in the first shown column begins with text;
        /// with no such row, no row is current.
        /// </summary>
        internal void Search(string text)
        {
            DataGridViewColumn col = FirstCol;
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (col != null && row.Visible && Convert.ToString(row.Cells[col.Index].FormattedValue).StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
                {
                    Grid.CurrentCell = row.Cells[col.Index];
                    return;
                }
            }
            Grid.CurrentCell = null;
        }

        // the first shown column
        private DataGridViewColumn FirstCol
        {
            get { return Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault(); }
        }

        // raised once a new row is current and, in row mode, selected (mono selects after moving)
        private void CheckCurRow()
        {
            iGRow row = Grid.CurrentRow == null ? null : Grid.CurrentRow.Tag as iGRow;
            if (updating == 0 && row != null && row != curRow && (row.R.Selected || !RowMode))
            {
                curRow = row;
                if (CurRowChanged != null)
                {
                    CurRowChanged(this, EventArgs.Empty);
                }
            }
        }

        private static IComparer ByRows(Func<iGRow, iGRow, int> compare)
        {
            return Comparer<DataGridViewRow>.Create((a, b) => compare((iGRow)a.Tag, (iGRow)b.Tag));
        }

        private static int Compare(object a, object b)
        {
            bool noA = a == null || a is DBNull, noB = b == null || b is DBNull;
            if (noA || noB)
            {
                return noA == noB ? 0 : (noA ? -1 : 1);
            }
            if (a.GetType() == b.GetType() && a is IComparable)
            {
                return ((IComparable)a).CompareTo(b);
            }
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            iGCellStyle style = ((iGCol)Grid.Columns[e.ColumnIndex].Tag).CellStyle;
            if (style.TextAlign != 0)
            {
                e.CellStyle.Alignment = (DataGridViewContentAlignment)style.TextAlign;
            }
            DataGridViewCell cell = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            string format = cell.HasStyle && !string.IsNullOrEmpty(cell.Style.Format) ? cell.Style.Format : style.FormatString;
            if (string.IsNullOrEmpty(format) && e.Value is DateTime)
            {
                format = DateFormat;
            }
            if (string.IsNullOrEmpty(format) || e.Value == null || e.Value is DBNull || e.Value is bool)
            {
                return;
            }
            // "{0:d}" is a composite format, "0.00" a format for the value itself
            e.Value = format.Contains("{") ? string.Format(format, e.Value) : e.Value is IFormattable ? ((IFormattable)e.Value).ToString(format, null) : e.Value.ToString();
            e.FormattingApplied = true;
        }

        // a header click sorts by that column, a second click the other way
        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (GroupObject.Count == 0)
            {
                sortDescending = SortObject.Count == 1 && SortObject[0] == e.ColumnIndex && !sortDescending;
                SortObject.Clear();
                SortObject.Add(e.ColumnIndex);
                Sort();
            }
        }

        // typing in a read-only grid searches; a pause of a second starts a new search
        private void Grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Grid.ReadOnly && !char.IsControl(e.KeyChar))
            {
                SearchAsType.SearchText = ((DateTime.Now - lastKey).TotalSeconds > 1 ? "" : SearchAsType.SearchText) + e.KeyChar;
                lastKey = DateTime.Now;
                e.Handled = true;
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            foreach (iGCol col in Cols)
            {
                col.Apply();
            }
        }
    }

    public class iGSearchAsType
    {
        private readonly iGrid grid;
        private string text = "";

        internal iGSearchAsType(iGrid grid)
        {
            this.grid = grid;
        }

        public bool DisplaySearchText { get; set; }
        public bool DisplayKeyboardHint { get; set; }
        public iGMatchRule MatchRule { get; set; }
        public iGSearchAsTypeMode Mode { get; set; }

        public string SearchText
        {
            get { return text; }
            set
            {
                text = value ?? "";
                grid.Search(text);
            }
        }
    }

    public class iGRow
    {
        internal readonly DataGridViewRow R;
        // a group heading made by iGrid.Group
        internal bool IsGroup;

        internal iGRow(DataGridViewRow row)
        {
            R = row;
            row.Tag = this;
            Cells = new iGCellCollection(row.DataGridView, row);
            Sortable = true;
        }

        public object Tag { get; set; }
        public string Key { get; set; }
        public bool Sortable { get; set; }
        public iGCellCollection Cells { get; private set; }

        public int Index
        {
            get { return R.Index; }
        }

        public bool Visible
        {
            get { return R.Visible; }
            set { R.Visible = value; }
        }

        public Color BackColor
        {
            get { return R.DefaultCellStyle.BackColor; }
            set { R.DefaultCellStyle.BackColor = value; }
        }
    }

    public class iGRowCollection : IEnumerable<iGRow>
    {
        private readonly DataGridView grid;

        internal iGRowCollection(DataGridView grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return grid.Rows.Count; }
        }

        public iGRow this[int index]
        {
            get { return (iGRow)grid.Rows[index].Tag; }
        }

        public iGRow this[string key]
        {
            get { return this.First(r => r.Key == key); }
        }

        public iGRow Add()
        {
            return Insert(grid.Rows.Count);
        }

        /// <summary>
        /// Adds a row for each row pattern, its cells from the cell patterns in row order. A row may
        /// have one cell more than there are columns: its first, the row text cell, is skipped.
        /// </summary>
        public void AddRange(iGRowPattern[] rows, iGCellPattern[] cells)
        {
            int perRow = cells.Length / rows.Length, skip = perRow - grid.Columns.Count;
            for (int i = 0; i < rows.Length; i++)
            {
                iGRow row = Add();
                row.Key = rows[i].Key;
                for (int c = skip; c < perRow; c++)
                {
                    row.Cells[grid.Columns[c - skip].Name].Value = cells[i * perRow + c].Value;
                }
            }
        }

        public void RemoveAt(int index)
        {
            grid.Rows.RemoveAt(index);
        }

        public void Clear()
        {
            grid.Rows.Clear();
        }

        internal iGRow Insert(int index)
        {
            if (index == grid.Rows.Count)
            {
                grid.Rows.Add();
            }
            else
            {
                grid.Rows.Insert(index, 1);
            }
            iGRow row = new iGRow(grid.Rows[index]);
            foreach (DataGridViewColumn col in grid.Columns)
            {
                object value = ((iGCol)col.Tag).Pattern.DefaultCellValue;
                if (value != null)
                {
                    row.Cells[col.Name].Value = value;
                }
            }
            return row;
        }

        public IEnumerator<iGRow> GetEnumerator()
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (iGRow)r.Tag).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class iGCol
    {
        internal readonly DataGridViewColumn C;
        internal readonly iGColPattern Pattern;

        internal iGCol(DataGridViewColumn col, iGColPattern pattern)
        {
            C = col;
            col.Tag = this;
            Pattern = pattern;
            Apply();
        }

        public iGCellStyle CellStyle { get; private set; }

        public IEnumerable<iGCell> Cells
        {
            get { return C.DataGridView.Rows.Cast<DataGridViewRow>().Select(r => new iGCell(r.Cells[C.Index])); }
        }

        // the designers fill in a pattern after adding it, so EndInit applies it again
        internal void Apply()
        {
            CellStyle = Pattern.CellStyle ?? CellStyle ?? new iGCellStyle();
            C.Name = Pattern.Key;
            C.HeaderText = Pattern.Text;
            C.Width = Pattern.Width;
            C.FillWeight = Math.Max(1, Pattern.Width);
            C.MinimumWidth = Math.Max(2, Pattern.MinWidth);
            C.Visible = Pattern.Visible;
            C.ReadOnly = CellStyle.ReadOnly == iGBool.True;
        }
    }

    public class iGColCollection : IEnumerable<iGCol>
    {
        private readonly DataGridView grid;

        internal iGColCollection(DataGridView grid)
        {
            this.grid = grid;
        }

        public iGCol this[string key]
        {
            get { return (iGCol)grid.Columns[key].Tag; }
        }

        public iGCol Add(string key, string text)
        {
            return Add(new iGColPattern { Key = key, Text = text });
        }

        public void AddRange(iGColPattern[] patterns)
        {
            foreach (iGColPattern pattern in patterns)
            {
                Add(pattern);
            }
        }

        public void Clear()
        {
            grid.Columns.Clear();
        }

        public void AutoWidth()
        {
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// A check style makes a column of check boxes holding bool values.
        /// </summary>
        internal iGCol Add(iGColPattern pattern)
        {
            iGCellStyle style = pattern.CellStyle ?? new iGCellStyle();
            DataGridViewColumn col = style.Type == iGCellType.Text ? (DataGridViewColumn)new DataGridViewTextBoxColumn() : new DataGridViewCheckBoxColumn();
            col.ValueType = style.Type == iGCellType.Text ? typeof(object) : typeof(bool);
            col.SortMode = DataGridViewColumnSortMode.Programmatic;
            iGCol result = new iGCol(col, pattern);
            grid.Columns.Add(col);
            return result;
        }

        public IEnumerator<iGCol> GetEnumerator()
        {
            return grid.Columns.Cast<DataGridViewColumn>().Select(c => (iGCol)c.Tag).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A row's cells by column key, or the grid's by row index and column key.
    /// </summary>
    public class iGCellCollection
    {
        private readonly DataGridView grid;
        private readonly DataGridViewRow row;

        internal iGCellCollection(DataGridView grid, DataGridViewRow row)
        {
            this.grid = grid;
            this.row = row;
        }

        public iGCell this[string colKey]
        {
            get { return new iGCell(row.Cells[colKey]); }
        }

        public iGCell this[int rowIndex, string colKey]
        {
            get { return new iGCell(grid.Rows[rowIndex].Cells[colKey]); }
        }
    }

    public class iGCell
    {
        private DataGridViewCell cell;

        internal iGCell(DataGridViewCell cell)
        {
            this.cell = cell;
        }

        /// <summary>
        /// A bool value turns the cell into a check box; a value is converted to the cell's ValueType.
        /// </summary>
        public object Value
        {
            get { return cell.Value; }
            set
            {
                if (value is bool && !(cell is DataGridViewCheckBoxCell))
                {
                    cell = Replace(cell, new DataGridViewCheckBoxCell());
                }
                Type type = cell.ValueType;
                if (value != null && !(value is DBNull) && type != null && !type.IsInstanceOfType(value))
                {
                    value = Convert.ChangeType(value, type);
                }
                cell.Value = value;
            }
        }

        // puts cell in old's place and returns it
        internal static DataGridViewCell Replace(DataGridViewCell old, DataGridViewCell cell)
        {
            DataGridViewCellCollection cells = old.OwningRow.Cells;
            int index = old.ColumnIndex, count = cells.Count;
            cells[index] = cell;
            // mono inserts the new cell instead of replacing the old one
            if (cells.Count > count)
            {
                cells.RemoveAt(index + 1);
            }
            return cell;
        }

        public Type ValueType
        {
            get { return cell.ValueType; }
            set
            {
                cell.ValueType = value;
                Value = cell.Value;
            }
        }

        public string FormatString
        {
            get { return cell.Style.Format; }
            set { cell.Style.Format = value; }
        }
    }
}
