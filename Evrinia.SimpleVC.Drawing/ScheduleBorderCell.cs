/*
 * Header label for schedule grids: 3D border, centered text, control background, and a font refit
 * to its height and line count on resize.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Evrinia.SimpleVC.Drawing {
    /// <summary>
    /// 表头格：立体边框，文字居中
    /// </summary>
    public class ScheduleBorderCell : Label, IScheduleBorderCell {
        public ScheduleBorderCell() {
            AutoSize = false;
            TextAlign = ContentAlignment.MiddleCenter;
            BackColor = SystemColors.Control;
        }

        protected override void OnPaint(PaintEventArgs e) {
            DrawComm.DrawBorder_3D(this, e.Graphics, RectBorder.SingleRectBorder);
            base.OnPaint(e);
        }

        protected override void OnSizeChanged(System.EventArgs e) {
            base.OnSizeChanged(e);
            // The line count comes from the text at resize time; changing Text later does not
            // refit the font.
            Font = new Font(Font.FontFamily, DrawComm.SuitFontSize(Height, Text.Split('\n').Length));
        }
    }
}
