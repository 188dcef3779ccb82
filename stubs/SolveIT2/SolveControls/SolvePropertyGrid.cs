// Replacement for the outside SolveIT2 library's SolvePropertyGrid, written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace SolveIT2.SolveControls
{
    public enum PropertyType
    {
        // a file path, chosen through the ellipsis button
        File,
        // shown masked
        Sensitive
    }

    /// <summary>
    /// A list of named values, one row each in the Name, Value and Category columns; the row's Key is
    /// the name. A value keeps its type through edits.
    /// </summary>
    public class SolvePropertyGrid : Solve_iGrid.Solve_iGrid
    {
        private readonly List<string> sensitive = new List<string>();
        private string category = "";

        public SolvePropertyGrid(string licence) : base(licence)
        {
            Grid.CellFormatting += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.Value != null && Grid.Columns[e.ColumnIndex].Name == "Value" && IsSensitive(e.RowIndex))
                {
                    e.Value = new string('*', e.Value.ToString().Length);
                    e.FormattingApplied = true;
                }
            };
            // the editing box is shared by all rows, so it is set on each edit
            Grid.EditingControlShowing += (s, e) =>
            {
                TextBox box = e.Control as TextBox;
                if (box != null)
                {
                    box.UseSystemPasswordChar = IsSensitive(Grid.CurrentCell.RowIndex);
                    // the box starts with the shown text, which is masked
                    if (box.UseSystemPasswordChar)
                    {
                        box.Text = Convert.ToString(Grid.CurrentCell.Value);
                    }
                }
            };
            Grid.CellContentClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && Grid.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell && EllipsisBtnClick != null)
                {
                    EllipsisBtnClick(this, new iGEllipsisBtnClickEventArgs(e.RowIndex, e.ColumnIndex));
                }
            };
        }

        public event iGEllipsisBtnClickEventHandler EllipsisBtnClick;

        // a row being added has no iGRow yet
        private bool IsSensitive(int rowIndex)
        {
            iGRow row = Rows[rowIndex];
            return row != null && sensitive.Contains(row.Key);
        }

        public void Clear()
        {
            Rows.Clear();
            sensitive.Clear();
        }

        // the category of the properties added next
        public void SetCategory(string category)
        {
            this.category = category;
        }

        public void AddProperty(string name, object value)
        {
            AddProperty(name, value, value == null ? typeof(string) : value.GetType());
        }

        public void AddProperty(string name, object value, Type type)
        {
            // read-only columns, so that the first row added, made current, does not start an edit
            Grid.Columns["Name"].ReadOnly = Grid.Columns["Category"].ReadOnly = true;
            iGRow row = Rows.Add();
            row.Key = name;
            row.Cells["Name"].Value = name;
            row.Cells["Category"].Value = category;
            row.Cells["Value"].ValueType = type;
            row.Cells["Value"].Value = value;
        }

        /// <summary>
        /// A File property gets a "..." button beside its value that raises EllipsisBtnClick.
        /// </summary>
        public void AddProperty(string name, object value, PropertyType type)
        {
            AddProperty(name, value);
            if (type == PropertyType.Sensitive)
            {
                sensitive.Add(name);
            }
            else
            {
                if (Grid.Columns["Ellipsis"] == null)
                {
                    Cols.Add(new iGColPattern { Key = "Ellipsis", Text = "", Width = 24 }).C.DisplayIndex = Grid.Columns["Value"].DisplayIndex + 1;
                }
                iGCell.Replace(Rows[name].R.Cells["Ellipsis"], new DataGridViewButtonCell { Value = "..." });
            }
        }

        public object GetProperty(string name)
        {
            Grid.EndEdit();
            return Rows[name].Cells["Value"].Value;
        }

        public void SetProperty(string name, object value)
        {
            Rows[name].Cells["Value"].Value = value;
        }

        public void SetProperty(int rowIndex, object value)
        {
            Rows[rowIndex].Cells["Value"].Value = value;
        }
    }
}
