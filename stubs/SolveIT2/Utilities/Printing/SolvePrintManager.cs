// Replacement for the outside SolveIT2 library's SolvePrintManager, written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SolveIT2.Utilities.Printing
{
    /// <summary>
    /// Lays out text and table blocks on one page and prints it on the default printer.
    /// Indent is the offset from the anchored margins; MaxY is a page coordinate.
    /// </summary>
    public class SolvePrintManager
    {
        public List<SolvePrintBlock> Blocks = new List<SolvePrintBlock>();
        public PrintDocument Document = new PrintDocument();

        public SolvePrintManager()
        {
            Document.PrintPage += new PrintPageEventHandler(PrintPage);
        }

        public void Print()
        {
            Document.Print();
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            // mono places printed text in points whatever the page unit: the page is drawn in
            // points scaled to keep a unit a hundredth of an inch, the fonts enlarged to match
            e.Graphics.PageUnit = GraphicsUnit.Point;
            e.Graphics.ScaleTransform(0.72f, 0.72f);
            foreach (SolvePrintBlock block in Blocks)
            {
                Font font = block.Font;
                block.Font = new Font(font.FontFamily, font.SizeInPoints / 0.72f, font.Style);
                block.Draw(e.Graphics, e.MarginBounds);
                block.Font = font;
            }
            e.HasMorePages = false;
        }
    }

    public abstract class SolvePrintBlock
    {
        public AnchorStyles AnchorStyle = AnchorStyles.Left | AnchorStyles.Top;
        public Point Indent = new Point(0, 0);
        public Font Font = new Font(FontFamily.GenericSansSerif, 10.0f);

        // where the block was drawn, for blocks that flow after it
        public RectangleF Bounds;

        public abstract SizeF Measure(Graphics g, float width);
        public abstract void Paint(Graphics g, RectangleF rect);

        public virtual float Top(RectangleF page, float height)
        {
            if ((AnchorStyle & AnchorStyles.Top) == 0 && (AnchorStyle & AnchorStyles.Bottom) != 0)
            {
                return page.Bottom - Indent.Y - height;
            }
            return page.Top + Indent.Y;
        }

        public void Draw(Graphics g, RectangleF page)
        {
            bool left = (AnchorStyle & AnchorStyles.Left) != 0;
            bool right = (AnchorStyle & AnchorStyles.Right) != 0;
            SizeF size = Measure(g, page.Width - Indent.X);
            float width = (left && right) ? page.Width - Indent.X : size.Width;
            float x = (right && !left) ? page.Right - Indent.X - width : page.Left + Indent.X;
            Bounds = new RectangleF(x, Top(page, size.Height), width, size.Height);
            Paint(g, Bounds);
        }
    }

    public class SolvePrintTextBlock : SolvePrintBlock
    {
        public string Text;
        public StringFormat Format = new StringFormat();

        public SolvePrintTextBlock(string text)
        {
            Text = text;
        }

        public override SizeF Measure(Graphics g, float width)
        {
            SizeF size = g.MeasureString(Text, Font, (int)width, Format);
            return new SizeF(size.Width + 1, size.Height + 1);
        }

        public override void Paint(Graphics g, RectangleF rect)
        {
            g.DrawString(Text, Font, Brushes.Black, rect, Format);
        }
    }

    public class SolvePrintColumn
    {
        public string Title;
        // 0 shares the width left over by the fixed columns
        public float Width;
        public StringAlignment Alignment;

        public SolvePrintColumn(string title) : this(title, 0f, StringAlignment.Near)
        {
        }

        public SolvePrintColumn(string title, float width) : this(title, width, StringAlignment.Near)
        {
        }

        public SolvePrintColumn(string title, float width, StringAlignment alignment)
        {
            Title = title;
            Width = width;
            Alignment = alignment;
        }
    }

    public class SolvePrintRow
    {
        public List<string> Values = new List<string>();
    }

    /// <summary>
    /// A table with a bold header line. Rows that would pass MaxY are left out. With FlowAfter
    /// set, it starts Indent.Y below that block.
    /// </summary>
    public class SolvePrintTableBlock : SolvePrintBlock
    {
        public List<SolvePrintColumn> Columns = new List<SolvePrintColumn>();
        public List<SolvePrintRow> Rows = new List<SolvePrintRow>();
        public SolvePrintBlock FlowAfter;
        public float MaxY = float.MaxValue;

        public override float Top(RectangleF page, float height)
        {
            if (FlowAfter != null)
            {
                return FlowAfter.Bounds.Bottom + Indent.Y;
            }
            return page.Top + Indent.Y;
        }

        private float LineHeight(Graphics g)
        {
            return Font.GetHeight(g) + 4;
        }

        public override SizeF Measure(Graphics g, float width)
        {
            return new SizeF(width, LineHeight(g) * (Rows.Count + 1));
        }

        public override void Paint(Graphics g, RectangleF rect)
        {
            float fixedWidth = 0;
            int shared = 0;
            foreach (SolvePrintColumn col in Columns)
            {
                fixedWidth += col.Width;
                if (col.Width == 0)
                {
                    shared++;
                }
            }
            float sharedWidth = shared == 0 ? 0 : Math.Max(0, rect.Width - fixedWidth) / shared;
            float line = LineHeight(g);
            float y = rect.Top;
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                PaintLine(g, rect.Left, y, sharedWidth, line, bold, null);
            }
            y += line;
            g.DrawLine(Pens.Black, rect.Left, y - 2, rect.Right, y - 2);
            foreach (SolvePrintRow row in Rows)
            {
                if (y + line > MaxY)
                {
                    break;
                }
                PaintLine(g, rect.Left, y, sharedWidth, line, Font, row);
                y += line;
            }
            Bounds.Height = y - rect.Top;
        }

        // one line of the table; a null row is the header
        private void PaintLine(Graphics g, float x, float y, float sharedWidth, float line, Font font, SolvePrintRow row)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                SolvePrintColumn col = Columns[i];
                float width = col.Width == 0 ? sharedWidth : col.Width;
                string text = row == null ? col.Title : (i < row.Values.Count ? row.Values[i] : "");
                using (StringFormat format = new StringFormat())
                {
                    format.Alignment = col.Alignment;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    format.FormatFlags = StringFormatFlags.NoWrap;
                    g.DrawString(text, font, Brushes.Black, new RectangleF(x, y, width, line), format);
                }
                x += width;
            }
        }
    }
}
