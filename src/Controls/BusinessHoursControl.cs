/*
 * Edits a week of business hours in a grid with one row per weekday, keyed by the upper-case day
 * name, and columns for start time, finish time and an open checkbox. SetDayHours writes a
 * BusinessHours object into a row's cells and keeps it in the row's Tag. GetDayHours reads the
 * cells back into that same object, or into a new one. The constructor needs InitializeComponent
 * to have built the rows first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using BelreTro.Objects;
using SolveIT2.SolveControls.Solve_iGrid;



namespace BelreTro.Controls
{
    public class BusinessHoursControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Solve_iGrid igrBusinessHours;
        private TenTec.Windows.iGridLib.iGCellStyle igrBusinessHoursCol0CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle igrBusinessHoursCol0ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle igrBusinessHoursCol1CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle igrBusinessHoursCol1ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle igrBusinessHoursCol2CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle igrBusinessHoursCol2ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle solve_iGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1RowTextColCellStyle;
        private TenTec.Windows.iGridLib.iGCellStyle igrBusinessHoursCol3CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle igrBusinessHoursCol3ColHdrStyle;

        public BusinessHoursControl()
        {
            InitializeComponent();
            // Cells start out holding text such as "9:00 AM"; these settings make edits produce
            // DateTime values shown as a short time.
            foreach (TenTec.Windows.iGridLib.iGRow row in igrBusinessHours.Rows)
            {
                row.Cells["Start"].ValueType = typeof(DateTime);
                row.Cells["Start"].FormatString = "{0:t}";
                row.Cells["Finish"].ValueType = typeof(DateTime);
                row.Cells["Finish"].FormatString = "{0:t}";
            }
            igrBusinessHours.DateTimeEditMode = DateTimeEditMode.Time;
        }

  
        public BusinessHours GetDayHours(DayOfWeek day)
        {
            BusinessHours hours;
            // For example, DayOfWeek.Monday gives "Monday", which becomes "MONDAY", the key the
            // row was given in InitializeComponent.
            string strDay = day.ToString().ToUpperInvariant();
            TenTec.Windows.iGridLib.iGRow row = igrBusinessHours.Rows[strDay];
            if (row.Tag == null)
            {
                hours = new BusinessHours();
            }
            else
            {
                // This is the instance last passed to SetDayHours, so reading it overwrites that
                // caller's object in place.
                hours = (BusinessHours)row.Tag;
            }
            // Invariant parsing accepts both the initial "9:00 AM" strings and the DateTime values
            // left by editing.
            hours.Start = Convert.ToDateTime(row.Cells["Start"].Value, CultureInfo.InvariantCulture);
            hours.Finish = Convert.ToDateTime(row.Cells["Finish"].Value, CultureInfo.InvariantCulture);
            hours.Open = Convert.ToBoolean(row.Cells["Open"].Value);

            return hours;
        }

      
        public void SetDayHours(DayOfWeek day, BusinessHours hours)
        {
            string strDay = day.ToString().ToUpperInvariant();
            TenTec.Windows.iGridLib.iGRow row = igrBusinessHours.Rows[strDay];
            row.Cells["Start"].Value = hours.Start;
            row.Cells["Finish"].Value = hours.Finish;
            row.Cells["Open"].Value = hours.Open;
            // Keeping the object here lets GetDayHours update and return this instance.
            row.Tag = hours;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each weekday row uses five cell patterns, the first for the row text column, so Monday's
        /// name is cellPatterns[1] and Tuesday's is cellPatterns[6].
        /// </summary>
        private void InitializeComponent()
        {
            TenTec.Windows.iGridLib.iGColPattern colDay = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern colStart = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern colFinish = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern colOpen = new TenTec.Windows.iGridLib.iGColPattern();

            string[] dayKeys = { "MONDAY", "TUESDAY", "WEDNESDAY", "THURSDAY", "FRIDAY", "SATURDAY", "SUNDAY" };
            string[] dayNames = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
            const int cellsPerRow = 5;

            TenTec.Windows.iGridLib.iGRowPattern[] rowPatterns = new TenTec.Windows.iGridLib.iGRowPattern[dayKeys.Length];
            TenTec.Windows.iGridLib.iGCellPattern[] cellPatterns = new TenTec.Windows.iGridLib.iGCellPattern[dayKeys.Length * cellsPerRow];
            for (int i = 0; i < rowPatterns.Length; i++)
            {
                rowPatterns[i] = new TenTec.Windows.iGridLib.iGRowPattern();
            }
            for (int i = 0; i < cellPatterns.Length; i++)
            {
                cellPatterns[i] = new TenTec.Windows.iGridLib.iGCellPattern();
            }

            igrBusinessHoursCol0CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            igrBusinessHoursCol0ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            igrBusinessHoursCol1CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            igrBusinessHoursCol1ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            igrBusinessHoursCol2CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            igrBusinessHoursCol2ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            igrBusinessHoursCol3CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            igrBusinessHoursCol3ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            igrBusinessHours = new Solve_iGrid("aQAgAE0AZABvAGkAVgBXAE8ALgBsAFQATQBuAGUAbwBsAHQAMAAzAHQAbABuAEcASgBWAGkAZAA5AEQATQB5AGEAcgBzAHkATgBTADkASgB2ADYAdAAgADcASQByADAAZABUADIAbABhADkAIABhADkAUAB0ACAAQQBiADEAZQBpAEwAMQAuAHUAMAB5AHMAMAAgADYAMAAuAHoAdABhAA==");
            solve_iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            solve_iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            solve_iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)igrBusinessHours).BeginInit();
            this.SuspendLayout();
            // 
            // column styles
            // 
            igrBusinessHoursCol0CellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            igrBusinessHoursCol0CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            igrBusinessHoursCol1CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            igrBusinessHoursCol2CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            igrBusinessHoursCol3CellStyle.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            igrBusinessHoursCol3CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            igrBusinessHoursCol3CellStyle.Type = TenTec.Windows.iGridLib.iGCellType.Check;
            // 
            // igrBusinessHours
            // 
            igrBusinessHours.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            igrBusinessHours.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StyleFlat;
            igrBusinessHours.AutoResizeCols = true;
            igrBusinessHours.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;

            colDay.CellStyle = igrBusinessHoursCol0CellStyle;
            colDay.ColHdrStyle = igrBusinessHoursCol0ColHdrStyle;
            colDay.Key = "Day";
            colDay.Text = "Day";
            colDay.Width = 115;

            colStart.CellStyle = igrBusinessHoursCol1CellStyle;
            colStart.ColHdrStyle = igrBusinessHoursCol1ColHdrStyle;
            colStart.DefaultCellValue = "9:00 AM";
            colStart.Key = "Start";
            colStart.Text = "Start";
            colStart.Width = 70;

            colFinish.CellStyle = igrBusinessHoursCol2CellStyle;
            colFinish.ColHdrStyle = igrBusinessHoursCol2ColHdrStyle;
            colFinish.DefaultCellValue = "5:00 PM";
            colFinish.Key = "Finish";
            colFinish.Text = "Finish";
            colFinish.Width = 70;

            colOpen.CellStyle = igrBusinessHoursCol3CellStyle;
            colOpen.ColHdrStyle = igrBusinessHoursCol3ColHdrStyle;
            colOpen.DefaultCellValue = "True";
            colOpen.Key = "Open";
            colOpen.Text = "Open";
            colOpen.Width = 55;

            igrBusinessHours.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] { colDay, colStart, colFinish, colOpen });
            igrBusinessHours.DefaultCol.CellStyle = solve_iGrid1DefaultCellStyle;
            igrBusinessHours.DefaultCol.ColHdrStyle = solve_iGrid1DefaultColHdrStyle;
            igrBusinessHours.DefaultRow.Height = 22;
            igrBusinessHours.DefaultRow.NormalCellHeight = 22;
            igrBusinessHours.FocusRect = false;
            igrBusinessHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            igrBusinessHours.Header.Height = 23;
            igrBusinessHours.Location = new System.Drawing.Point(0, 0);
            igrBusinessHours.Name = "igrBusinessHours";

            // one row per weekday: row text cell, day name, start, finish, open
            for (int i = 0; i < rowPatterns.Length; i++)
            {
                rowPatterns[i].Height = 22;
                rowPatterns[i].Key = dayKeys[i];
                rowPatterns[i].NormalCellHeight = 22;

                int firstCell = i * cellsPerRow;
                cellPatterns[firstCell + 1].Value = dayNames[i];
                cellPatterns[firstCell + 2].Value = "9:00 AM";
                cellPatterns[firstCell + 3].Value = "5:00 PM";
                cellPatterns[firstCell + 4].Value = "True";
            }

            igrBusinessHours.Rows.AddRange(rowPatterns, cellPatterns);
            igrBusinessHours.RowTextCol.CellStyle = solve_iGrid1RowTextColCellStyle;
            igrBusinessHours.SingleClickEdit = true;
            igrBusinessHours.Size = new System.Drawing.Size(312, 179);
            igrBusinessHours.TabIndex = 0;
            // 
            // BusinessHoursControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(igrBusinessHours);
            this.Name = "BusinessHoursControl";
            this.Size = new System.Drawing.Size(312, 179);
            ((System.ComponentModel.ISupportInitialize)igrBusinessHours).EndInit();
            this.ResumeLayout(false);
        }
    }
}
