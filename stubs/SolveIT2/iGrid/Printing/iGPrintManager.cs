// Replacement for the outside grid control library's iGPrintManager, written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace TenTec.Windows.iGridLib.Printing
{
    public enum iGPrintCellControls { No }
    public enum iGPrintingOptions { FitColsToPageWidth }

    public class iGPrintSection
    {
        public string Text = "";
        public Font Font;
    }

    public class iGPrintHeaderFooter
    {
        /// <summary>
        /// Only a middle section exists in this stub, while iGrid's print headers and footers also
        /// have left and right sections.
        /// </summary>
        public readonly iGPrintSection MiddleSection = new iGPrintSection();
    }

    /// <summary>
    /// Prints a grid's shown columns and rows as their text is shown, under a document header (first
    /// page), a page header and a page footer. %[PageNumber] and %[PageCount] are filled in on each page.
    /// </summary>
    public class iGPrintManager
    {
        public iGPrintCellControls PrintCellControls { get; set; }
        public iGPrintingOptions PrintingOptions { get; set; }
        // columns are scaled to the page's width
        public bool FitColWidths { get; set; }
        public iGPrintHeaderFooter DocumentHeader { get; } = new iGPrintHeaderFooter();
        public iGPrintHeaderFooter PageHeader { get; } = new iGPrintHeaderFooter();
        public iGPrintHeaderFooter PageFooter { get; } = new iGPrintHeaderFooter();

        public void PrintPreview(iGrid grid)
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = CreateDocument(grid);
                dialog.Width = 800;
                dialog.Height = 600;
                dialog.ShowDialog();
            }
        }

        internal PrintDocument CreateDocument(iGrid grid)
        {
            DataGridView view = grid.Grid;
            List<DataGridViewColumn> cols = view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            List<DataGridViewRow> rows = view.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).ToList();
            Font font = grid.Font, bold = new Font(grid.Font, FontStyle.Bold);
            int page = 0, next = 0, firstRows = 0, otherRows = 0, pageCount = 0;
            PrintDocument document = new PrintDocument();
            document.BeginPrint += (s, e) => page = next = 0;
            document.PrintPage += (s, e) =>
            {
                Graphics g = e.Graphics;
                Rectangle m = e.MarginBounds;
                float rowHeight = font.GetHeight(g) + 6, footer = Height(g, PageFooter, font);
                float top = m.Top + Height(g, PageHeader, font) + rowHeight;
                if (page == 0)
                {
                    otherRows = Math.Max(1, (int)((m.Bottom - footer - top) / rowHeight));
                    firstRows = Math.Max(1, (int)((m.Bottom - footer - top - Height(g, DocumentHeader, font)) / rowHeight));
                    pageCount = rows.Count <= firstRows ? 1 : 1 + (rows.Count - firstRows + otherRows - 1) / otherRows;
                }
                page++;
                float y = Draw(g, PageHeader, font, m, m.Top);
                if (page == 1)
                {
                    y = Draw(g, DocumentHeader, font, m, y);
                }
                float scale = FitColWidths || PrintingOptions == iGPrintingOptions.FitColsToPageWidth ? (float)m.Width / Math.Max(1, cols.Sum(c => c.Width)) : 1f;
                DrawRow(g, cols.Select(c => c.HeaderText).ToList(), cols, null, SystemColors.Control, bold, m.Left, y, rowHeight, scale);
                y += rowHeight;
                for (int n = page == 1 ? firstRows : otherRows; n > 0 && next < rows.Count; n--, next++)
                {
                    DataGridViewRow row = rows[next];
                    DrawRow(g, cols.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue)).ToList(), cols, grid, row.DefaultCellStyle.BackColor, font, m.Left, y, rowHeight, scale);
                    y += rowHeight;
                }
                string text = PageFooter.MiddleSection.Text.Replace("%[PageNumber]", page.ToString()).Replace("%[PageCount]", pageCount.ToString());
                DrawText(g, text, PageFooter.MiddleSection.Font ?? font, new RectangleF(m.Left, m.Bottom - footer, m.Width, footer), StringAlignment.Center);
                e.HasMorePages = next < rows.Count;
            };
            return document;
        }

        private static float Height(Graphics g, iGPrintHeaderFooter part, Font font)
        {
            return string.IsNullOrEmpty(part.MiddleSection.Text) ? 0 : (part.MiddleSection.Font ?? font).GetHeight(g) * 1.5f;
        }

        private static float Draw(Graphics g, iGPrintHeaderFooter part, Font font, Rectangle m, float y)
        {
            float height = Height(g, part, font);
            DrawText(g, part.MiddleSection.Text, part.MiddleSection.Font ?? font, new RectangleF(m.Left, y, m.Width, height), StringAlignment.Center);
            return y + height;
        }

        // one row of boxed cells; grid given for data rows, whose columns' TextAlign places the text
        private static void DrawRow(Graphics g, List<string> texts, List<DataGridViewColumn> cols, iGrid grid, Color back, Font font, float x, float y, float height, float scale)
        {
            for (int i = 0; i < cols.Count; i++)
            {
                RectangleF box = new RectangleF(x, y, cols[i].Width * scale, height);
                if (!back.IsEmpty)
                {
                    using (Brush brush = new SolidBrush(back))
                    {
                        g.FillRectangle(brush, box);
                    }
                }
                g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
                int align = grid == null ? 0 : (int)((iGCol)cols[i].Tag).CellStyle.TextAlign;
                DrawText(g, texts[i], font, RectangleF.Inflate(box, -3, 0), (align & 0x444) != 0 ? StringAlignment.Far : (align & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near);
                x += box.Width;
            }
        }

        private static void DrawText(Graphics g, string text, Font font, RectangleF box, StringAlignment align)
        {
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.Alignment = align;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(text, font, Brushes.Black, box, format);
            }
        }
    }
}
