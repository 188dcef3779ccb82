/*
 * A Windows Forms screen that lists saved reports on the left, shows the selected report's
 * parameters in a property grid below that list, and fills a large grid with the rows the report
 * returns. Every handler finds its report through the Tag of the first selected list row.
 * Selecting a report copies its stored parameter values into the property grid and runs it, while
 * "Update Report" first writes the edited values back into the report. A run rebuilds the result
 * columns from the report's fields, copies the reader's rows, then appends a grey row of sums for
 * numeric columns. Import and remove end with Reload, which refills the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SolveIT2.Database;
using SolveIT2.SolveControls.Solve_iGrid;
using SolveIT2.Utilities;

namespace BelreTro.Screens
{
    public class ReportScreen : SolveIT2.SolveControls.SolveScreen
    {
        private IContainer components;
        /// <summary>
        /// Result grid; its columns and rows are rebuilt on each run by UpdateReport and it is the
        /// grid that print preview renders.
        /// </summary>
        private SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid igrReport;
        private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle solve_iGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1RowTextColCellStyle;
        /// <summary>
        /// Each row's Tag holds a SolveIT2.Objects.Report, which every handler casts back from
        /// SelectedRows[0].
        /// </summary>
        private SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid igrReportList;
        private TenTec.Windows.iGridLib.iGCellStyle igrReportListCol0CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle igrReportListCol0ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1DefaultCellStyle1;
        private TenTec.Windows.iGridLib.iGColHdrStyle solve_iGrid1DefaultColHdrStyle1;
        private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1RowTextColCellStyle1;
        /// <summary>
        /// Holds one editable property per report parameter, keyed by the parameter's Name.
        /// </summary>
        private SolveIT2.SolveControls.SolvePropertyGrid spgReport;
        private TenTec.Windows.iGridLib.iGCellStyle solvePropertyGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle solvePropertyGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle solvePropertyGrid1RowTextColCellStyle;
        private TenTec.Windows.iGridLib.iGCellStyle spgReportCol2CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle spgReportCol2ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyleDesign iGCellStyleDesign1;
        private SolveIT2.SolveControls.SolveButton btnLoad;
        private SolveIT2.SolveControls.SolveButton btnImport;
        private OpenFileDialog ofdImportReport;
        private SolveIT2.SolveControls.SolveButton btnExport;
        /// <summary>
        /// Its FilterIndex (1 = Excel, 2 = CSV) decides the export type in btnExport_Click.
        /// </summary>
        private SaveFileDialog sfdExportReport;
        private SolveIT2.SolveControls.SolveButton btnPrint;
        private SolveIT2.SolveControls.SolveButton btnRemoveReport;

        /// <summary>
        /// The result grid's own print and export events go to the same handlers as the buttons, so
        /// both paths behave alike.
        /// </summary>
        public ReportScreen()
        {
            this.InitializeComponent();
            this.igrReport.PrintClicked += new System.EventHandler(this.btnPrint_Click);
            this.igrReport.ExportClicked += new System.EventHandler(this.btnExport_Click);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TenTec.Windows.iGridLib.iGColPattern reportListNameCol = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern paramNameCol = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern paramValueCol = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern paramCategoryCol = new TenTec.Windows.iGridLib.iGColPattern();
            this.igrReportListCol0CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.igrReportListCol0ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyleDesign1 = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.spgReportCol2CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.spgReportCol2ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.igrReport = new SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid("YOUR_IGRID_LICENSE_KEY");
            this.solve_iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.solve_iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.solve_iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.igrReportList = new SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid("YOUR_IGRID_LICENSE_KEY");
            this.solve_iGrid1DefaultCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.solve_iGrid1DefaultColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.solve_iGrid1RowTextColCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.spgReport = new SolveIT2.SolveControls.SolvePropertyGrid("YOUR_IGRID_LICENSE_KEY");
            this.solvePropertyGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.solvePropertyGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.solvePropertyGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.btnLoad = new SolveIT2.SolveControls.SolveButton();
            this.btnImport = new SolveIT2.SolveControls.SolveButton();
            this.ofdImportReport = new OpenFileDialog();
            this.btnExport = new SolveIT2.SolveControls.SolveButton();
            this.sfdExportReport = new SaveFileDialog();
            this.btnPrint = new SolveIT2.SolveControls.SolveButton();
            this.btnRemoveReport = new SolveIT2.SolveControls.SolveButton();
            ((ISupportInitialize)this.igrReport).BeginInit();
            ((ISupportInitialize)this.igrReportList).BeginInit();
            ((ISupportInitialize)this.spgReport).BeginInit();
            this.SuspendLayout();
            // 
            // iGCellStyleDesign1
            // 
            this.iGCellStyleDesign1.BackColor = SystemColors.Control;
            this.iGCellStyleDesign1.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
            // 
            // igrReport
            // 
            this.igrReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.igrReport.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StyleFlat;
            this.igrReport.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.igrReport.DateTimeEditMode = SolveIT2.SolveControls.Solve_iGrid.DateTimeEditMode.Date;
            this.igrReport.DefaultCol.CellStyle = this.solve_iGrid1DefaultCellStyle;
            this.igrReport.DefaultCol.ColHdrStyle = this.solve_iGrid1DefaultColHdrStyle;
            this.igrReport.DefaultRow.Height = 22;
            this.igrReport.DefaultRow.NormalCellHeight = 22;
            this.igrReport.FocusRect = false;
            this.igrReport.Font = new Font("Microsoft Sans Serif", 10f);
            this.igrReport.Header.Height = 22;
            this.igrReport.Location = new Point(219, 73);
            this.igrReport.Name = "igrReport";
            this.igrReport.ReadOnly = true;
            this.igrReport.RowMode = true;
            this.igrReport.RowTextCol.CellStyle = this.solve_iGrid1RowTextColCellStyle;
            this.igrReport.SingleClickEdit = true;
            this.igrReport.Size = new Size(564, 444);
            this.igrReport.TabIndex = 3;
            // 
            // igrReportList
            // 
            this.igrReportList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.igrReportList.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StyleFlat;
            this.igrReportList.AutoResizeCols = true;
            this.igrReportList.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            reportListNameCol.CellStyle = this.igrReportListCol0CellStyle;
            reportListNameCol.ColHdrStyle = this.igrReportListCol0ColHdrStyle;
            reportListNameCol.Key = "Name";
            reportListNameCol.Text = "Report";
            reportListNameCol.Width = 198;
            this.igrReportList.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] { reportListNameCol });
            this.igrReportList.DateTimeEditMode = SolveIT2.SolveControls.Solve_iGrid.DateTimeEditMode.Date;
            this.igrReportList.DefaultCol.CellStyle = this.solve_iGrid1DefaultCellStyle1;
            this.igrReportList.DefaultCol.ColHdrStyle = this.solve_iGrid1DefaultColHdrStyle1;
            this.igrReportList.DefaultRow.Height = 22;
            this.igrReportList.DefaultRow.NormalCellHeight = 22;
            this.igrReportList.FocusRect = false;
            this.igrReportList.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.igrReportList.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.igrReportList.GridLines.Mode = TenTec.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.igrReportList.Header.Height = 22;
            this.igrReportList.Location = new Point(13, 73);
            this.igrReportList.Name = "igrReportList";
            this.igrReportList.ReadOnly = true;
            this.igrReportList.RowMode = true;
            this.igrReportList.RowTextCol.CellStyle = this.solve_iGrid1RowTextColCellStyle1;
            this.igrReportList.RowTextVisible = true;
            this.igrReportList.SingleClickEdit = true;
            this.igrReportList.Size = new Size(200, 292);
            this.igrReportList.TabIndex = 4;
            this.igrReportList.CurRowChanged += new System.EventHandler(this.igrReportList_CurRowChanged);
            // 
            // solve_iGrid1RowTextColCellStyle1
            // 
            this.solve_iGrid1RowTextColCellStyle1.ContentIndent = new TenTec.Windows.iGridLib.iGIndent(15, 0, 1, 3);
            this.solve_iGrid1RowTextColCellStyle1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.solve_iGrid1RowTextColCellStyle1.ForeColor = Color.LightSlateGray;
            this.solve_iGrid1RowTextColCellStyle1.SingleClickEdit = TenTec.Windows.iGridLib.iGBool.True;
            this.solve_iGrid1RowTextColCellStyle1.TextFormatFlags = TenTec.Windows.iGridLib.iGStringFormatFlags.NoWrap;
            // 
            // spgReport
            // 
            this.spgReport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.spgReport.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StyleFlat;
            this.spgReport.AutoResizeCols = true;
            this.spgReport.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            paramNameCol.CellStyle = this.iGCellStyleDesign1;
            paramNameCol.Key = "Name";
            paramNameCol.Text = "Name";
            paramNameCol.Width = 89;
            paramValueCol.Key = "Value";
            paramValueCol.Text = "Value";
            paramValueCol.Width = 109;
            paramCategoryCol.CellStyle = this.spgReportCol2CellStyle;
            paramCategoryCol.ColHdrStyle = this.spgReportCol2ColHdrStyle;
            paramCategoryCol.Key = "Category";
            paramCategoryCol.Text = "Category";
            paramCategoryCol.Visible = false;
            paramCategoryCol.Width = 131;
            this.spgReport.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] { paramNameCol, paramValueCol, paramCategoryCol });
            this.spgReport.DateTimeEditMode = SolveIT2.SolveControls.Solve_iGrid.DateTimeEditMode.Date;
            this.spgReport.DefaultCol.CellStyle = this.solvePropertyGrid1DefaultCellStyle;
            this.spgReport.DefaultCol.ColHdrStyle = this.solvePropertyGrid1DefaultColHdrStyle;
            this.spgReport.DefaultRow.Height = 22;
            this.spgReport.DefaultRow.NormalCellHeight = 22;
            this.spgReport.FocusRect = false;
            this.spgReport.Font = new Font("Microsoft Sans Serif", 10f);
            this.spgReport.Header.Height = 21;
            this.spgReport.Location = new Point(13, 371);
            this.spgReport.Name = "spgReport";
            this.spgReport.RowMode = true;
            this.spgReport.RowTextCol.CellStyle = this.solvePropertyGrid1RowTextColCellStyle;
            this.spgReport.SingleClickEdit = true;
            this.spgReport.Size = new Size(200, 146);
            this.spgReport.TabIndex = 5;
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnLoad.BackColor = Color.White;
            this.btnLoad.Location = new Point(133, 523);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new Size(80, 60);
            this.btnLoad.TabIndex = 6;
            this.btnLoad.Text = "Update Report";
            this.btnLoad.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnImport.BackColor = Color.White;
            this.btnImport.Location = new Point(703, 523);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(80, 60);
            this.btnImport.TabIndex = 7;
            this.btnImport.Text = "Import Report";
            this.btnImport.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // ofdImportReport
            // 
            this.ofdImportReport.DefaultExt = "xml";
            this.ofdImportReport.Filter = "DalsaTix Report File (*.spr)|*.spr|XML File (*.xml)|*.xml";
            this.ofdImportReport.FilterIndex = 2;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExport.BackColor = Color.White;
            this.btnExport.Location = new Point(531, 523);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(80, 60);
            this.btnExport.TabIndex = 8;
            this.btnExport.Text = "Export Report To File";
            this.btnExport.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // sfdExportReport
            // 
            this.sfdExportReport.DefaultExt = "xls";
            this.sfdExportReport.Filter = "Excel XML File (*.xls)|*.xls|Comma Delimited File (*.csv)|*.csv";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPrint.BackColor = Color.White;
            this.btnPrint.Location = new Point(445, 523);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(80, 60);
            this.btnPrint.TabIndex = 9;
            this.btnPrint.Text = "Print Report";
            this.btnPrint.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnRemoveReport
            // 
            this.btnRemoveReport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRemoveReport.BackColor = Color.White;
            this.btnRemoveReport.Location = new Point(617, 523);
            this.btnRemoveReport.Name = "btnRemoveReport";
            this.btnRemoveReport.Size = new Size(80, 60);
            this.btnRemoveReport.TabIndex = 10;
            this.btnRemoveReport.Text = "Remove Report";
            this.btnRemoveReport.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnRemoveReport.UseVisualStyleBackColor = false;
            this.btnRemoveReport.Click += new System.EventHandler(this.btnRemoveReport_Click);
            // 
            // ReportScreen
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnRemoveReport);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.spgReport);
            this.Controls.Add(this.igrReportList);
            this.Controls.Add(this.igrReport);
            this.Name = "ReportScreen";
            this.Title = "Reports";
            ((ISupportInitialize)this.igrReport).EndInit();
            ((ISupportInitialize)this.igrReportList).EndInit();
            ((ISupportInitialize)this.spgReport).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only calls the base; the children follow the window through their Anchor settings.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        /// <summary>
        /// Refills the list from Program.LoadReports and, if a row is selected afterwards, reruns
        /// that report; the parameter grid is not refilled here.
        /// </summary>
        public override void Reload()
        {
            this.igrReportList.FillRows(Program.LoadReports());
            if (this.igrReportList.SelectedRows.Count > 0)
            {
                SolveIT2.Objects.Report Tag = (SolveIT2.Objects.Report) this.igrReportList.SelectedRows[0].Tag;
                this.UpdateReport(Tag);
            }
        }

        /// <summary>
        /// Runs the report and shows its data: Load gives a reader, columns are made from
        /// report.Fields, rows are copied until Read returns false, and a totals row is appended.
        /// Any exception is shown in a message box with its full text instead of being thrown.
        /// </summary>
        private void UpdateReport(SolveIT2.Objects.Report report)
        {
            try
            {
                IDataReader reader = report.Load();
                // Clearing the columns first lets a report with different fields replace the old
                // layout; each column is keyed by field.Key so row cells can be addressed by that
                // key below.
                this.igrReport.Cols.Clear();
                foreach (SolveIT2.Objects.ReportField field in report.Fields)
                {
                    TenTec.Windows.iGridLib.iGCol col = this.igrReport.Cols.Add(field.Key, field.Name);
                    col.CellStyle.FormatString = field.Format;
                    // Alignments other than these three keep the column's default alignment.
                    switch (field.Alignment)
                    {
                        case SolveIT2.Objects.FieldAlignment.Left:
                            col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.TopLeft;
                            break;

                        case SolveIT2.Objects.FieldAlignment.Right:
                            col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.TopRight;
                            break;

                        case SolveIT2.Objects.FieldAlignment.Center:
                            col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.TopCenter;
                            break;
                    }
                }
                this.igrReport.Rows.Clear();
                while (reader.Read())
                {
                    TenTec.Windows.iGridLib.iGRow row = this.igrReport.Rows.Add();
                    foreach (SolveIT2.Objects.ReportField field2 in report.Fields)
                    {
                        // Enum fields show the member name instead of the number; Enum.GetName
                        // gives null for a number that matches no member. DBNull values skip the
                        // lookup and are stored as they are.
                        if (((field2.Type != null) && field2.Type.IsEnum) && (reader[field2.Key].GetType() != typeof(DBNull)))
                        {
                            row.Cells[field2.Key].Value = Enum.GetName(field2.Type, reader[field2.Key]);
                        }
                        else
                        {
                            row.Cells[field2.Key].Value = reader[field2.Key];
                        }
                        // A field with no Type learns it from the first row's value, so a first
                        // value of DBNull makes its Type DBNull and that column is not totalled.
                        if (field2.Type == null)
                        {
                            field2.Type = reader[field2.Key].GetType();
                        }
                    }
                }
                reader.Close();
                // Added after the reader is closed, so this row only holds sums and never data; it
                // is marked unsortable and shaded grey.
                TenTec.Windows.iGridLib.iGRow nullRow = this.igrReport.Rows.Add();
                nullRow.Sortable = false;
                nullRow.BackColor = Color.LightGray;
                foreach (SolveIT2.Objects.ReportField field3 in report.Fields)
                {
                    // Only primitive number types are totalled (int, double and so on). Decimal,
                    // DateTime and string columns are never primitive, and bool and char columns
                    // are not numbers, so they stay blank in this row.
                    if (((field3.Type != null) && field3.Type.IsPrimitive) && (field3.Type != typeof(string)) && (field3.Type != typeof(bool)) && (field3.Type != typeof(char)))
                    {
                        // Sums every cell in the column, which includes this totals row; its value
                        // is still null here, so the null check skips it. Example: cells 3 and 4.5
                        // parse to 3.0 and 4.5 and the row shows 7.5.
                        double num = 0.0;
                        foreach (TenTec.Windows.iGridLib.iGCell cell in this.igrReport.Cols[field3.Key].Cells)
                        {
                            if ((cell.Value != null) && !(cell.Value is DBNull))
                            {
                                num += double.Parse(cell.Value.ToString());
                            }
                        }
                        nullRow.Cells[field3.Key].Value = num;
                    }
                }
                // Runs after the totals are written so the widths also fit the sums.
                this.igrReport.Cols.AutoWidth();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        /// <summary>
        /// Loads the stored parameter values into the property grid before running, so the grid
        /// matches what the run uses.
        /// </summary>
        private void igrReportList_CurRowChanged(object sender, EventArgs e)
        {
            if (this.igrReportList.SelectedRows.Count > 0)
            {
                SolveIT2.Objects.Report Tag = (SolveIT2.Objects.Report) this.igrReportList.SelectedRows[0].Tag;
                this.spgReport.Clear();
                foreach (SolveIT2.Objects.ReportParam e2 in Tag.Params)
                {
                    this.spgReport.AddProperty(e2.Name, e2.Value, e2.Type);
                }
                this.UpdateReport(Tag);
            }
        }

        /// <summary>
        /// Parameters are copied back from the property grid before the run; in the other order the
        /// report would run with its old values.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (this.igrReportList.SelectedRows.Count > 0)
            {
                SolveIT2.Objects.Report Tag = (SolveIT2.Objects.Report) this.igrReportList.SelectedRows[0].Tag;
                this.ResetParams(Tag);
                this.UpdateReport(Tag);
            }
        }

        /// <summary>
        /// Finds each value by parameter name, so two parameters with the same name would both read
        /// the same property.
        /// </summary>
        private void ResetParams(SolveIT2.Objects.Report report)
        {
            foreach (SolveIT2.Objects.ReportParam param in report.Params)
            {
                param.Value = this.spgReport.GetProperty(param.Name);
            }
        }

        /// <summary>
        /// Nothing happens if the dialog is cancelled. Before the imported report is saved, every
        /// existing report with the same name, or with the name given in its Replace, is disabled
        /// and saved. The continue skips the Replace check for a report already disabled by name.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (this.ofdImportReport.ShowDialog() == DialogResult.OK)
            {
                string filename = this.ofdImportReport.FileName;
                SolveIT2.Objects.Report report2 = SolveIT2.Objects.Report.Import(filename);
                foreach (SolveIT2.Objects.Report report3 in Program.LoadReports())
                {
                    if (report3.Name == report2.Name)
                    {
                        report3.Disable();
                        report3.Save();
                        continue;
                    }
                    if (report2.Replace == report3.Name)
                    {
                        report3.Disable();
                        report3.Save();
                    }
                }
                report2.Save();
                this.Reload();
            }
        }

        /// <summary>
        /// Suggests a file name of the report name without spaces, an underscore and
        /// Utilities.DateTimeStamp(), e.g. "Daily Sales" gives "DailySales_" followed by the stamp.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (this.igrReportList.SelectedRows.Count > 0)
            {
                SolveIT2.Objects.Report report = (SolveIT2.Objects.Report) this.igrReportList.SelectedRows[0].Tag;
                if (report != null)
                {
                    this.sfdExportReport.FileName = report.Name.Replace(" ", "") + "_" + Utilities.DateTimeStamp();
                    if (this.sfdExportReport.ShowDialog(this) == DialogResult.OK)
                    {
                        bool flag;
                        // FilterIndex is 1-based: 1 exports Excel, 2 exports CSV, and any other
                        // index passes a null export type.
                        if (this.sfdExportReport.FilterIndex == 1)
                        {
                            flag = report.Export(this.sfdExportReport.FileName, new SolveIT2.Utilities.GenericExport.ExportType?(SolveIT2.Utilities.GenericExport.ExportType.Excel));
                        }
                        else if (this.sfdExportReport.FilterIndex == 2)
                        {
                            flag = report.Export(this.sfdExportReport.FileName, new SolveIT2.Utilities.GenericExport.ExportType?(SolveIT2.Utilities.GenericExport.ExportType.CSV));
                        }
                        else
                        {
                            flag = report.Export(this.sfdExportReport.FileName, new SolveIT2.Utilities.GenericExport.ExportType?());
                        }
                        if (flag)
                        {
                            // The exported file is opened with whatever program the shell
                            // associates with its extension; with none, it is only saved.
                            try
                            {
                                System.Diagnostics.Process.Start(this.sfdExportReport.FileName);
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            SolveIT2.Forms.ErrorMessageBox.Show("This report was not successfully exported.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Previews the result grid as it stands, totals row included; the report is not run again.
        /// The title is the report name plus " Report" and each page header is today's long date.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.igrReportList.SelectedRows.Count == 0)
            {
                return;
            }
            SolveIT2.Objects.Report report = (SolveIT2.Objects.Report) this.igrReportList.SelectedRows[0].Tag;
            if (report != null)
            {
                TenTec.Windows.iGridLib.Printing.iGPrintManager manager = new TenTec.Windows.iGridLib.Printing.iGPrintManager();
                manager.PrintCellControls = TenTec.Windows.iGridLib.Printing.iGPrintCellControls.No;
                manager.PrintingOptions = TenTec.Windows.iGridLib.Printing.iGPrintingOptions.FitColsToPageWidth;
                manager.FitColWidths = true;
                manager.DocumentHeader.MiddleSection.Text = report.Name + " Report";
                manager.DocumentHeader.MiddleSection.Font = new Font("Arial", 18f);
                manager.PageHeader.MiddleSection.Text = DateTime.Now.Date.ToLongDateString();
                // %[PageNumber] and %[PageCount] are filled in by the print manager on each page.
                manager.PageFooter.MiddleSection.Text = "Page %[PageNumber] of %[PageCount]";
                manager.PrintPreview(this.igrReport);
            }
        }

        /// <summary>
        /// After a Yes, the report is disabled and saved rather than deleted, which is why the
        /// message says it can be imported again; Reload then refreshes the list.
        /// </summary>
        private void btnRemoveReport_Click(object sender, EventArgs e)
        {
            if (this.igrReportList.SelectedRows.Count == 0)
            {
                return;
            }
            SolveIT2.Objects.Report report = (SolveIT2.Objects.Report) this.igrReportList.SelectedRows[0].Tag;
            if ((report != null) && (MessageBox.Show("Are you sure you want to remove the " + report.Name + " report?\n\n(Note: you can re-import this report at a later date.)", "Remove Report?", MessageBoxButtons.YesNo) == DialogResult.Yes))
            {
                report.Disable();
                report.Save();
                this.Reload();
            }
        }
    }
}
