/*
 * Renders one cell of a classroom timetable on top of the teacher cell. A dedicated room showing
 * more than one lesson in a period, or any cell whose Rule is not Empty, turns the clash colour. A
 * shared room may hold several lessons without a clash. Resizing rebuilds a bold font sized to the
 * cell height.
 */
using System;
using System.Drawing;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    /// <summary>
    /// 场地课表的一格；专用场地(非共享)同一课时有多节课时为冲突，共享场地不是；排在规则不允许的课时也显示为冲突
    /// </summary>
    public class ClassroomScheduleViewCell : TeacherScheduleViewCell
    {
        private ViewStyleMng _StyleMng;
        private Font _SizeFont;

        public ClassroomScheduleViewCell(ViewStyleMng styleMng, bool isProfessionalClassroom, VcTime time)
            : base(styleMng, time)
        {
            _StyleMng = styleMng;
            IsProfessionalClassroom = isProfessionalClassroom;
        }

        public bool IsProfessionalClassroom { get; private set; }

        public override void Refresh()
        {
            // An empty cell is drawn by the base class.
            if (ViewActs == null || ViewActs.Count == 0)
            {
                base.Refresh();
                return;
            }
            this.Text = ViewEntityBuilder.BuildText(ViewActs, typeof(EnVCClassroom), _StyleMng.UICfg, "\r\n");
            // For example, a dedicated room with 2 lessons shows clash, while a shared room with 3
            // lessons and an Empty rule shows the focus or default colour.
            if ((IsProfessionalClassroom && ViewActs.Count > 1) || Rule != AbsRule.Empty)
                this.BackColor = _StyleMng.ColorCfg.ClashColor;
            else
                this.BackColor = IsFocuse ? _StyleMng.ColorCfg.FocusedBackColor : ColorConfig.DefaultBackColor;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // As in the base cell, the font built at the last resize is disposed once replaced.
            Font lastFont = _SizeFont;
            // Font size comes from the cell height and the number of text lines used for classroom
            // text.
            this.Font = _SizeFont = new Font(this.Font.FontFamily, DrawComm.SuitFontSize(Height,
                ViewEntityBuilder.GetTextLineNum(typeof(EnVCClassroom), _StyleMng.UICfg)), FontStyle.Bold);
            // The previous font is disposed only if it is no longer the one in use.
            if (lastFont != null && lastFont != this.Font) lastFont.Dispose();
        }
    }
}
