/*
 * Border flags for schedule cells and static helpers that draw borders and corner marks and pick
 * font sizes, using the shared ViewStyle when set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evrinia.SimpleVC.Drawing {
    /// <summary>
    /// 格子的边框（可组合）。连堂的两格之间不画边框：
    /// 节次为行时用 DblRectBorder_0（第一节）/DblRectBorder_2（第二节），节次为列时用 DblRectBorder_1/DblRectBorder_3
    /// </summary>
    [Flags]
    public enum RectBorder {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8,
        SingleRectBorder = Left | Right | Top | Bottom,
        /// <summary>
        /// For example, DblRectBorder_0 lacks Bottom, so the first cell of a double lesson laid out
        /// in rows is open toward the second.
        /// </summary>
        DblRectBorder_0 = Left | Right | Top,
        DblRectBorder_1 = Left | Top | Bottom,
        DblRectBorder_2 = Left | Right | Bottom,
        DblRectBorder_3 = Right | Top | Bottom,
    }

    /// <summary>
    /// 课表绘制的公共方法与当前显示风格
    /// </summary>
    public static class DrawComm {
        /// <summary>
        /// 当前用户的课表显示风格
        /// </summary>
        public static ViewStyleMng ViewStyle { get; set; }

        /// <summary>
        /// 水平、垂直都居中的文字格式
        /// </summary>
        public static readonly StringFormat PrintTextFormat =
            new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        /// <summary>
        /// 在控件的指定边上画立体（凸起）边框
        /// </summary>
        public static void DrawBorder_3D(Control control, Graphics g, RectBorder rectBorder) {
            Border3DSide sides = 0;
            // Each flag maps to the matching Border3DSide. With no flags, nothing is drawn.
            if ((rectBorder & RectBorder.Left) != 0) sides |= Border3DSide.Left;
            if ((rectBorder & RectBorder.Right) != 0) sides |= Border3DSide.Right;
            if ((rectBorder & RectBorder.Top) != 0) sides |= Border3DSide.Top;
            if ((rectBorder & RectBorder.Bottom) != 0) sides |= Border3DSide.Bottom;
            if (sides != 0)
                ControlPaint.DrawBorder3D(g, control.ClientRectangle, Border3DStyle.RaisedInner, sides);
        }

        /// <summary>
        /// 固定的课节：左上角画红色三角
        /// </summary>
        public static void DrawFixed(Control control, Graphics g) {
            DrawCornerMark(g, Brushes.Red, new Point(2, 2), 1, 1);
        }

        /// <summary>
        /// 锁定的课节：右上角画蓝色三角
        /// </summary>
        public static void DrawLocked(Control control, Graphics g) {
            // The right-side mark starts 3 pixels from the edge and grows leftward (dx = -1),
            // mirroring the fixed mark at x = 2.
            DrawCornerMark(g, Brushes.Blue, new Point(control.ClientSize.Width - 3, 2), -1, 1);
        }

        private static void DrawCornerMark(Graphics g, Brush brush, Point p, int dx, int dy) {
            const int size = 8;
            // A right triangle with 8-pixel legs from point p in the dx and dy directions.
            g.FillPolygon(brush, new Point[] { p, new Point(p.X + dx * size, p.Y), new Point(p.X, p.Y + dy * size) });
        }

        /// <summary>
        /// 适合格子高度的字号：按行数均分高度，再乘以填充系数（FontSizeCfg，0--20，默认 15）
        /// </summary>
        public static float SuitFontSize(int height, int lineCount) {
            int rate = ViewStyle == null ? 15 : ViewStyle.FontSizeCfg;
            // Example: height 64, 2 lines, rate 15 gives 64 × 15 / 20 = 48, then / 2 = 24, then /
            // 1.6 = 15.
            float size = height * rate / 20f / Math.Max(1, lineCount) / 1.6f;
            // Never below 1, even for a zero height.
            return Math.Max(1f, size);
        }
    }
}
