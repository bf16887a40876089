/*
 * Draws a group box with a shadow on the left, showing the control's Text and an optional Image,
 * and a column of flat buttons on the right with one button per Items entry. Lines connect the
 * group box to each button, and clicking a button raises ItemClick with that entry's title.
 * OnCreateControl builds the buttons from Items and the size properties, so these must be set
 * before the control is created. OnPaint then reads the same buttons list to draw their shadows
 * and lines. PictureButton is a separate control that paints an image above a caption.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TorsaRen.Extend.ControlEx {
    public class ButtonGroupEventArgs : EventArgs {
        public ButtonGroupEventArgs(string value) {
            Value = value;
        }

        /// <summary>
        /// 所点项的文字
        /// </summary>
        public string Value { get; private set; }
    }

    /// <summary>
    /// 按钮组：左边组按钮(Text)，右边一列项按钮(Items)，带阴影；点项时引发 ItemClick
    /// </summary>
    public class ShadowButtonGroup : Control {
        /// <summary>
        /// Item buttons that currently exist. OnPaint walks this list to draw each shadow and
        /// connecting line, so a button gets these only if it is in the list.
        /// </summary>
        List<Button> buttons = new List<Button>();

        public ShadowButtonGroup() {
            Items = new List<string>();
            // Default layout in pixels. With these values the item buttons sit at x = 150 + 30 =
            // 180, and each row starts 29 + 6 = 35 below the one before it.
            ButtonHeight = 29;
            ButtonWidth_Group = 150;
            ButtonWidth_Item = 150;
            Distance_GroupItem = 30;
            Distance_ItemItem = 6;
            FillColor = SystemColors.Control;
            // Double buffering keeps the shadows and lines from flickering when repainted.
            // Transparent back color support lets BackColor be Color.Transparent.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public IList<string> Items { get; private set; }

        public int ButtonHeight { get; set; }

        public int ButtonWidth_Group { get; set; }

        public int ButtonWidth_Item { get; set; }

        public int Distance_GroupItem { get; set; }

        public int Distance_ItemItem { get; set; }

        public Color FillColor { get; set; }

        public Image Image { get; set; }

        public int ImageLeft { get; set; }

        public int ImageTop { get; set; }

        public event EventHandler<ButtonGroupEventArgs> ItemClick;

        /// <summary>
        /// One ToolTip is shared by all item buttons, and SetToolTip registers each button with it.
        /// </summary>
        readonly ToolTip tip = new ToolTip();

        protected override void OnCreateControl() {
            base.OnCreateControl();
            // Removes and disposes buttons from any earlier run, so a second call does not stack
            // new buttons on top of old ones.
            foreach (Button b in buttons) {
                Controls.Remove(b);
                b.Dispose();
            }
            buttons.Clear();
            int itemLeft = ButtonWidth_Group + Distance_GroupItem;
            for (int i = 0; i < Items.Count; i++) {
                // 项为 "标题&提示"：按钮显示标题，提示作为 ToolTip，ItemClick 传标题
                string[] parts = Items[i].Split(new[] { '&' }, 2);
                string text = parts[0];
                Button b = NewButton(text, new Rectangle(itemLeft, i * (ButtonHeight + Distance_ItemItem), ButtonWidth_Item, ButtonHeight));
                if (parts.Length > 1) tip.SetToolTip(b, parts[1]);
                // text is declared inside the loop, so each handler captures its own item's title
                // rather than the last one.
                b.Click += (s, e) => {
                    if (ItemClick != null) {
                        ItemClick(this, new ButtonGroupEventArgs(text));
                    }
                };
            }
        }

        Button NewButton(string text, Rectangle bounds) {
            Button b = new Button();
            b.FlatStyle = FlatStyle.Flat;
            b.BackColor = FillColor;
            b.ForeColor = ForeColor;
            b.Text = text;
            b.Bounds = bounds;
            // The button is added to both lists: Controls makes it visible, and buttons lets
            // OnPaint draw its shadow and line.
            buttons.Add(b);
            Controls.Add(b);
            return b;
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            // Centers the group box against the item column. With 3 items, height 29 and gap 6:
            // (3*35 - 6 - 29) / 2 = 35, the top of the middle button. With 0 items the value is
            // -17, which is clamped to 0.
            int groupTop = Math.Max(0, (Items.Count * (ButtonHeight + Distance_ItemItem) - Distance_ItemItem - ButtonHeight) / 2);
            Rectangle group = new Rectangle(0, groupTop, ButtonWidth_Group, ButtonHeight);
            using (Brush shadow = new SolidBrush(Color.FromArgb(80, Color.Black))) {
                // The shadow is offset 3 px down and to the right. The group fill below is 3 px
                // smaller, so only a 3 px strip of shadow shows at the right and bottom edges.
                e.Graphics.FillRectangle(shadow, new Rectangle(group.X + 3, group.Y + 3, group.Width - 3, group.Height - 3));
                foreach (Button b in buttons) {
                    // Button shadows are painted on this control beneath the child buttons, so
                    // only the part sticking out past each button's right and bottom edges is
                    // visible.
                    e.Graphics.FillRectangle(shadow, new Rectangle(b.Left + 3, b.Top + 3, b.Width, b.Height));
                }
            }
            using (Brush fill = new SolidBrush(FillColor)) {
                e.Graphics.FillRectangle(fill, new Rectangle(group.X, group.Y, group.Width - 3, group.Height - 3));
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDark, new Rectangle(group.X, group.Y, group.Width - 4, group.Height - 4));
            if (Image != null) {
                // Negative offsets are clamped to 0, so the image never starts left of or above
                // the group box.
                e.Graphics.DrawImage(Image, group.X + Math.Max(0, ImageLeft), group.Y + Math.Max(0, ImageTop));
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(group.X, group.Y, group.Width - 3, group.Height - 3), ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            using (Pen line = new Pen(ForeColor)) {
                int x1 = ButtonWidth_Group, x2 = ButtonWidth_Group + Distance_GroupItem;
                foreach (Button b in buttons) {
                    // Each line runs from the group box's right edge at its vertical center to one
                    // button's left edge at that button's center, fanning out across the
                    // Distance_GroupItem gap.
                    e.Graphics.DrawLine(line, x1, group.Y + ButtonHeight / 2, x2, b.Top + ButtonHeight / 2);
                }
            }
        }
    }

    /// <summary>
    /// 图片按钮：显示 Image 及其下的文字(TextColor)
    /// </summary>
    public class PictureButton : Control, System.ComponentModel.ISupportInitialize {
        public PictureButton() {
            TextColor = SystemColors.ControlText;
            // ResizeRedraw repaints on every resize, because the image and text positions depend
            // on the control's size.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Image Image { get; set; }

        public Color TextColor { get; set; }

        /// <summary>
        /// Designer-generated code calls this paired with EndInit, so layout stays suspended while
        /// properties are being set.
        /// </summary>
        public void BeginInit() {
            SuspendLayout();
        }

        public void EndInit() {
            ResumeLayout();
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Rectangle r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            // The text band is the font height plus 4 px at the bottom of the padded area. The
            // image is centered in the space above it.
            int textHeight = Font.Height + 4;
            if (Image != null) {
                // Example: padded height 80, text band 16, image 32 gives a top offset of (80 - 16
                // - 32) / 2 = 16. An image taller than the free space is pinned to the top by the
                // clamp.
                Rectangle img = new Rectangle(r.X + (r.Width - Image.Width) / 2, r.Y + Math.Max(0, (r.Height - textHeight - Image.Height) / 2), Image.Width, Image.Height);
                if (Enabled) {
                    e.Graphics.DrawImage(Image, img);
                } else {
                    // When disabled, the image is drawn grayed against BackColor.
                    ControlPaint.DrawImageDisabled(e.Graphics, Image, img.X, img.Y, BackColor);
                }
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(r.X, r.Bottom - textHeight, r.Width, textHeight),
                Enabled ? TextColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnEnabledChanged(EventArgs e) {
            base.OnEnabledChanged(e);
            // OnPaint picks the image style and text color from Enabled, so a change needs a
            // repaint.
            Invalidate();
        }
    }
}
