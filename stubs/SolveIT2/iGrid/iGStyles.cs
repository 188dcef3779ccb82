// Replacement for the outside grid control library's styles, patterns and event types, written from its callers in this program.
using System;
using System.Drawing;

namespace TenTec.Windows.iGridLib
{
    // the values are DataGridViewContentAlignment's, so one casts to the other
    public enum iGContentAlignment { TopLeft = 1, TopCenter = 2, TopRight = 4, MiddleLeft = 16, MiddleCenter = 32, MiddleRight = 64 }
    public enum iGCellType { Text, Check, CheckBox }
    public enum iGBool { NotSet, True, False }
    public enum iGControlPaintAppearance { Flat, StyleFlat, Office2007 }
    public enum iGBorderStyle { Flat, Sunken }
    public enum iGGridLinesMode { Horizontal }
    public enum iGStringFormatFlags { NoWrap }
    public enum iGSearchAsTypeMode { FreeText }
    public enum iGMatchRule { Beginning }

    public class iGIndent
    {
        public int Left, Top, Right, Bottom;

        public iGIndent(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }

    /// <summary>
    /// A column's cell look. The grid reads FormatString, TextAlign, Type and ReadOnly; the rest is kept.
    /// </summary>
    public class iGCellStyle
    {
        public string Name;
        public string FormatString;
        public iGContentAlignment TextAlign;
        public iGContentAlignment ImageAlign;
        public iGCellType Type;
        public iGBool ReadOnly;
        public iGBool SingleClickEdit;
        public Color BackColor;
        public Color ForeColor;
        public Font Font;
        public iGIndent ContentIndent;
        public iGStringFormatFlags TextFormatFlags;

        public iGCellStyle()
        {
        }

        public iGCellStyle(bool global)
        {
        }
    }

    public class iGCellStyleDesign : iGCellStyle
    {
    }

    public class iGColHdrStyle
    {
        public string Name;

        public iGColHdrStyle(bool global)
        {
        }
    }

    public class iGColPattern
    {
        public string Key;
        public string Text;
        public int Width = 100;
        public int MinWidth;
        public bool Visible = true;
        public object DefaultCellValue;
        public iGCellStyle CellStyle;
        public iGColHdrStyle ColHdrStyle;
    }

    public class iGRowPattern
    {
        public string Key;
        public int Height;
        public int NormalCellHeight;
    }

    public class iGCellPattern
    {
        public object Value;
    }

    /// <summary>
    /// Settings of a part of the grid (header, default row or column, grid lines); kept as set.
    /// </summary>
    public class iGPart
    {
        public int Height;
        public int NormalCellHeight;
        public iGCellStyle CellStyle;
        public iGColHdrStyle ColHdrStyle;
        public iGGridLinesMode Mode;
        public iGGridLinesMode ExtendMode;
    }

    public class iGCellDoubleClickEventArgs : EventArgs
    {
        public readonly int RowIndex, ColIndex;

        public iGCellDoubleClickEventArgs(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
        }
    }

    public class iGEllipsisBtnClickEventArgs : EventArgs
    {
        public readonly int RowIndex, ColIndex;

        public iGEllipsisBtnClickEventArgs(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
        }
    }

    public delegate void iGCellDoubleClickEventHandler(object sender, iGCellDoubleClickEventArgs e);
    public delegate void iGEllipsisBtnClickEventHandler(object sender, iGEllipsisBtnClickEventArgs e);
}
