// Replacement for the outside SolveIT2 library's Solve_iGrid, written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace SolveIT2.SolveControls.Solve_iGrid
{
    /// <summary>
    /// An object shown as a grid row: each cell is GetValue of its column's key.
    /// </summary>
    public interface ISolve_iGridRow
    {
        object GetValue(string key);
    }

    // how DateTime values without a FormatString are shown and edited
    public enum DateTimeEditMode
    {
        Default,
        Date,
        DateOnly,
        Time
    }

    /// <summary>
    /// The grid filled from objects, one row each, with a menu raising PrintClicked and ExportClicked.
    /// </summary>
    public class Solve_iGrid : iGrid
    {
        // kept as given, never read
        private readonly string licence;
        private DateTimeEditMode dateTimeEditMode;

        public Solve_iGrid(string licence)
        {
            this.licence = licence;
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripItem print = menu.Items.Add("Print", null, (s, e) => PrintClicked?.Invoke(this, e));
            ToolStripItem export = menu.Items.Add("Export", null, (s, e) => ExportClicked?.Invoke(this, e));
            menu.Opening += (s, e) =>
            {
                print.Visible = PrintClicked != null;
                export.Visible = ExportClicked != null;
                e.Cancel = PrintClicked == null && ExportClicked == null;
            };
            Grid.ContextMenuStrip = menu;
        }

        public event EventHandler PrintClicked;
        public event EventHandler ExportClicked;

        public DateTimeEditMode DateTimeEditMode
        {
            get { return dateTimeEditMode; }
            set
            {
                dateTimeEditMode = value;
                DateFormat = value == DateTimeEditMode.Time ? "t" : value == DateTimeEditMode.Default ? null : "d";
            }
        }

        /// <summary>
        /// Replaces the rows with one for each item, its Tag the item.
        /// </summary>
        public void FillRows(IEnumerable<ISolve_iGridRow> items)
        {
            BeginUpdate();
            Rows.Clear();
            foreach (ISolve_iGridRow item in items)
            {
                UpdateRow(Rows.Add().Index, item);
            }
            if (StaySorted)
            {
                Sort();
            }
            EndUpdate();
        }

        public void UpdateRow(int index, ISolve_iGridRow item)
        {
            iGRow row = Rows[index];
            row.Tag = item;
            foreach (iGCol col in Cols)
            {
                row.Cells[col.C.Name].Value = item.GetValue(col.C.Name);
            }
        }
    }
}
