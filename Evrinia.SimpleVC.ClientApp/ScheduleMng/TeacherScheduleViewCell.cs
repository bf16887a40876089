using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    public class TeacherScheduleViewCell : Label, IScheduleCell
    {
        private IList<ViewLessonAct> _ViewActs;
        private bool _IsFocuse;

        private ViewStyleMng _StyleMng;
        private VcTime _Time;
        private bool _IsSquadSchedule;
        private Font _SizeFont;

        public TeacherScheduleViewCell(ViewStyleMng styleMng, VcTime time)
        {
            StyleMng = styleMng;
            this.Time = time;
            this.AutoSize = false;
            this.TextAlign = ContentAlignment.MiddleCenter ;
            this.BorderStyle = BorderStyle.None ;
        }
        
        private ViewStyleMng StyleMng { 
            get { return _StyleMng; }
            set { _StyleMng = value; }
        }
        
        public VcTime Time
        {
            get { return _Time; }
            private set { _Time = value; }
        }
 
        /// <summary>
        /// 课表实体在本格时间的规则（ScheduleEngine.GetRule），没有课时格子显示它；随 ViewActs 一起刷新
        /// </summary>
        public AbsRule Rule { get; set; }

        /// <summary>
        /// 班级课表拖放课节时格子的状态（dropSource 源格，dropTarget 可以放下）与放下是否冲突；随下次 Refresh 显示
        /// </summary>
        public ScheduleEditCellState EditState { get; set; }
        public bool DropClash { get; set; }

        public IList<ViewLessonAct> ViewActs 
        {
            get
            {
                return _ViewActs;
            }
            set
            {
                // Setting the list always rebuilds the text and colour, even when the same list is
                // assigned again.
                _ViewActs = value;
                this.Refresh();
                // 固定、锁定的标记在 OnPaint 中画，文字未变时也要重画
                this.Invalidate();
            }
        }

        public bool IsFocuse
        {
            get
            {
                return _IsFocuse;
            }
            set
            {
                // Refresh runs only when the focus really changes, which saves rebuilding the text
                // on repeated sets.
                if (_IsFocuse != value)
                {
                    _IsFocuse = value;
                    this.Refresh();
                }

                
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            RectBorder rectBorders =
                RectBorder.Left | RectBorder.Right | RectBorder.Top | RectBorder.Bottom;
            DrawComm.DrawBorder_3D(this, e.Graphics, rectBorders);
            
            if (_ViewActs != null && _ViewActs.Count > 0)
            {
                // Only the first booked lesson decides the mark. Fixed wins over locked when both are set.
                if (_ViewActs[0].Value.IsFixed)
                    DrawComm.DrawFixed(this, e.Graphics);
                else if (_ViewActs[0].Value.IsLocked)
                    DrawComm.DrawLocked(this, e.Graphics);

            }


            // The label text is drawn after the border and the fixed or locked mark, so it sits on
            // top of them.
            base.OnPaint(e);
        }

        public override void Refresh()
        {
            // An empty or null list clears the text and resets the colour, so a cell that has lost
            // its lessons shows nothing.
            if ( _ViewActs == null || _ViewActs.Count == 0)
            {
                this.Text = Rule == AbsRule.Empty ? "" : Rule.GetDescription();
                this.BackColor = ColorConfig.DefaultBackColor;
            }
            else
            {
                this.Text = ViewEntityBuilder.BuildText(
                        _ViewActs, this.IsSquadSchedule ? typeof(EnVCSquad) : typeof(EnVCTeacher), StyleMng.UICfg, "\r\n");
                
                // Two or more lessons in one slot count as a clash, and so does a lesson in a period
                // its rules forbid (违反规则); the clash colour overrides the focus colour.
                if (_ViewActs.Count > 1 || Rule != AbsRule.Empty)
                    this.BackColor = StyleMng.ColorCfg.ClashColor;
                else
                    this.BackColor = _IsFocuse ? StyleMng.ColorCfg.FocusedBackColor : ColorConfig.DefaultBackColor;
            }
            if (EditState == ScheduleEditCellState.dropSource)
                this.BackColor = StyleMng.ColorCfg.FocusedBackColor;
            else if (EditState == ScheduleEditCellState.dropTarget)
                this.BackColor = StyleMng.ColorCfg.LikeFocusedBackColor;
            else if (DropClash)
                this.BackColor = StyleMng.ColorCfg.ClashColor;

        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The line count always comes from the teacher layout, even when IsSquadSchedule is
            // set. A new bold Font is built on every resize, and the size is fitted so that many
            // lines fill the cell height. The one built at the last resize is disposed once
            // replaced (the first font is the parent's, not the cell's to dispose).
            Font lastFont = _SizeFont;
            this.Font = _SizeFont = new Font(this.Font.FontFamily, DrawComm.SuitFontSize(Height,
                ViewEntityBuilder.GetTextLineNum(typeof(EnVCTeacher), StyleMng.UICfg)),
               FontStyle.Bold);
            if (lastFont != null && lastFont != this.Font) lastFont.Dispose();

        }

        /// <summary>
        /// Changing this does not repaint the cell. The text picks up the new type only on the next
        /// Refresh.
        /// </summary>
        public bool IsSquadSchedule
        {
            get { return _IsSquadSchedule; }
            set { _IsSquadSchedule = value; }
        }

        public override string ToString()
        {
 	        return Time.ToString() + " " + Text;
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
    }
}
