// Stand-in for the Aspose.Cells library (a paid library not used here), built on NPOI.
// Only the members that TorsaRen.ExcelImportExportImpl_Aspose calls.
using System;
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    /// <summary>
    /// 单元格样式：数字格式、锁定、垂直对齐、边框。取自单元格、行或列的样式改动后即写回原处。
    /// </summary>
    public class Style
    {
        internal short Format;
        internal string CustomFormat;
        internal bool Locked = true;
        internal NPOI.SS.UserModel.VerticalAlignment VAlign = NPOI.SS.UserModel.VerticalAlignment.Bottom;
        internal readonly CellBorderType[] Lines = new CellBorderType[4];
        readonly Action<Style> changed;

        public Style() {
            Borders = new BorderCollection(this);
        }

        internal Style(ICellStyle cellStyle, Action<Style> changed) : this() {
            this.changed = changed;
            if (cellStyle == null)
                return;
            Format = cellStyle.DataFormat;
            Locked = cellStyle.IsLocked;
            VAlign = cellStyle.VerticalAlignment;
            Lines[(int)BorderType.LeftBorder] = (CellBorderType)cellStyle.BorderLeft;
            Lines[(int)BorderType.RightBorder] = (CellBorderType)cellStyle.BorderRight;
            Lines[(int)BorderType.TopBorder] = (CellBorderType)cellStyle.BorderTop;
            Lines[(int)BorderType.BottomBorder] = (CellBorderType)cellStyle.BorderBottom;
        }

        public BorderCollection Borders { get; private set; }

        public bool IsLocked {
            get { return Locked; }
            set { Locked = value; Changed(); }
        }

        public TextAlignmentType VerticalAlignment {
            // Set-only in this stub, like Custom and Number below; in Aspose's Style all three can
            // also be read.
            set { VAlign = (NPOI.SS.UserModel.VerticalAlignment)value; Changed(); }
        }

        /// <summary>
        /// 自定义数字格式，如 "yyyy-mm-dd hh:mm:ss"
        /// </summary>
        public string Custom {
            set { CustomFormat = value; Changed(); }
        }

        /// <summary>
        /// 内置数字格式号，如 14（日期）
        /// </summary>
        public int Number {
            set { CustomFormat = null; Format = (short)value; Changed(); }
        }

        internal void Changed() {
            if (changed != null)
                changed(this);
        }

        /// <summary>
        /// 按 flag 取 source 的相应项
        /// </summary>
        internal Style Merge(Style source, StyleFlag flag) {
            if (flag.Borders)
                Array.Copy(source.Lines, Lines, Lines.Length);
            if (flag.Locked)
                Locked = source.Locked;
            if (flag.VerticalAlignment)
                VAlign = source.VAlign;
            return this;
        }
    }

    /// <summary>
    /// 样式的四条边框
    /// </summary>
    public class BorderCollection
    {
        readonly Style style;

        internal BorderCollection(Style style) {
            this.style = style;
        }

        public Border this[BorderType type] {
            get { return new Border(style, (int)type); }
        }
    }

    /// <summary>
    /// 一条边框
    /// </summary>
    public class Border
    {
        readonly Style style;
        readonly int index;

        internal Border(Style style, int index) {
            this.style = style;
            this.index = index;
        }

        public CellBorderType LineStyle {
            get { return style.Lines[index]; }
            set { style.Lines[index] = value; style.Changed(); }
        }
    }

    /// <summary>
    /// ApplyStyle 时要套用的样式项
    /// </summary>
    public class StyleFlag
    {
        /// <summary>
        /// Only these three items can be flagged here, so ApplyStyle copies nothing else; Aspose's
        /// StyleFlag also covers items such as number format and font.
        /// </summary>
        public bool Borders { get; set; }
        public bool Locked { get; set; }
        public bool VerticalAlignment { get; set; }
    }

    public enum BorderType
    {
        LeftBorder, RightBorder, TopBorder, BottomBorder
    }

    public enum CellBorderType
    {
        /// <summary>
        /// Only Thin is defined here; Aspose's CellBorderType has many more line styles.
        /// </summary>
        Thin = BorderStyle.Thin
    }

    public enum TextAlignmentType
    {
        Center = NPOI.SS.UserModel.VerticalAlignment.Center
    }
}
