using System;
using System.Drawing;
using System.Windows.Forms;

using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.Drawing;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
	/// <summary>
	/// 单双格子Cell为label
	/// </summary>
	public class GradeFixedLsnEditCell : Label, IScheduleCell
	{
		private ViewStyleMng StyleMng { get; set; }
		public VcTime Time { get; private set; }
		private Font sizeFont;

		public GradeFixedLsnEditCell(ViewStyleMng styleMng, VcTime time)
		{
			this.StyleMng = styleMng;
			this.Time = time;


			// AutoSize is off so the grid, not the text, sets the cell size.
			this.AutoSize = false;
			this.TextAlign = ContentAlignment.MiddleCenter;
			this.BorderStyle = BorderStyle.None;
		}
		#region IScheduleCell 成员
		bool IScheduleCell.Visible
		{
			get { return this.Visible; }
			set { this.Visible = value; }
		}
		int IScheduleCell.Left
		{
			get { return this.Left; }
			set { this.Left = value; }
		}
		int IScheduleCell.Top
		{
			get { return this.Top; }
			set { this.Top = value; }
		}
		int IScheduleCell.Height
		{
			get { return this.Height; }
			set { this.Height = value; }
		}
		int IScheduleCell.Width
		{
			get { return this.Width; }
			set { this.Width = value; }
		}
		#endregion
		#region IDoubleCell 成员
		public bool IsFocused
		{
			get { return this._IsFocused; }
			set
			{
				this._IsFocused = value;
				this.Refresh();
			}
		}
		private bool _IsFocused;
		public ViewEntityCommon Act
		{
			get { return _Act; }
			set
			{
				this._Act = value;
				this.Refresh();
			}
		}
		#endregion
		#region 转换
		private ViewEntityCommon _Act;
		#endregion

		/// <summary>
		/// 画边框
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// Defaults to a single-cell border; only a double-lesson act switches it to one half
			// of a joined border.
			RectBorder rectBorder = RectBorder.SingleRectBorder;

			if (Act != null && (Act.SourceEntity as EnVCGradeFixedLsnAct).IsDblLessonAct)
			{
				VcTime t = (Act.SourceEntity as EnVCGradeFixedLsnAct).Time;
				// The act's own Time marks the first period of the double lesson, so any other
				// cell showing the same act draws the second half.
				if (t == this.Time)
				{
					//第一节
					rectBorder = this.StyleMng.UICfg.SectionsOrderIsColumn ? RectBorder.DblRectBorder_1 : RectBorder.DblRectBorder_0;
				}
				else
				{
					//第二节
					rectBorder = this.StyleMng.UICfg.SectionsOrderIsColumn ? RectBorder.DblRectBorder_3 : RectBorder.DblRectBorder_2;
				}
			}

			// The border is drawn before base.OnPaint so the label text paints over it.
			DrawComm.DrawBorder_3D(this, e.Graphics, rectBorder );//边框

			base.OnPaint(e);
		}
		/// <summary>
		/// 重画
		/// </summary>
		public override void Refresh()
		{
			if (Act == null) this.Text = null;
			else this.Text = this.StyleMng.UICfg.Squad_CourseIsShortName ? Act.ShortName : Act.Name;
			// Text and back colour are reset here, so setting Act or IsFocused takes effect on the
			// next paint through Refresh.
			if (IsFocused) this.BackColor = this.StyleMng.ColorCfg.LikeFocusedBackColor;
			else this.BackColor = ColorConfig.DefaultBackColor;

			base.Refresh();
		}
		/// <summary>
		/// 字体大小
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Font size follows the cell height; the second argument is 2 when teachers are shown
			// and 1 otherwise, and the font is always bold. The font built at the last resize is
			// disposed once replaced (the first font is the parent's, not the cell's to dispose).
			Font lastFont = sizeFont;
			this.Font = sizeFont = new System.Drawing.Font(this.Font.FontFamily, DrawComm.SuitFontSize(this.Height, this.StyleMng.UICfg.Squad_TeacherIsShow ? 2 : 1), FontStyle.Bold);
			if (lastFont != null && lastFont != this.Font) lastFont.Dispose();
		}
	}
}
