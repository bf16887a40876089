/*
 * Edits the shared schedule view style held in DrawComm.ViewStyle. On Load it fills the eight
 * separator combo boxes from the ScheduleViewSplit descriptions, then copies each stored setting
 * into the check boxes, colour swatch panels and font spinner. On FormClosing with OK it writes
 * every control back, saves the configuration and broadcasts ViewStyleChanged. The UI, Print,
 * Export and Publish tabs carry parallel sets of controls, and each set maps onto its own UICfg,
 * PrintCfg, ExportCfg or PublishCfg object. Nothing reaches DrawComm.ViewStyle until the dialog
 * closes with OK, so cancelling discards every edit, including colours picked in the ColorDialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TorsaRen.Extend;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend.ControlEx;


namespace Evrinia.SimpleVC.ClientApp
{
    public partial class ConfigFm_Schedule : Form
    {
        public ConfigFm_Schedule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开时显示配色页(功能 配色)
        /// </summary>
        public bool IsColorConfig { get; set; }

        /// <summary>
        /// Shared double-click handler for the three colour swatch panels, so sender identifies
        /// which panel is being edited.
        /// </summary>
        private void ColorPnl_DoubleClick(object sender, EventArgs e)
        {
            var pnl = sender as Panel;

            ColorDialog cd = new ColorDialog();
            // The dialog opens on the panel's current colour, so accepting it unchanged leaves the
            // swatch as it was.
            cd.Color = pnl.BackColor;

            if (cd.ShowDialog() == DialogResult.OK)
            {
                // Only the panel's BackColor changes here; FormClosing later reads the three panel
                // colours back into ColorCfg.
                pnl.BackColor = cd.Color;
            }
        }

        /// <summary>
        /// Copies every control into DrawComm.ViewStyle, persists it and tells the open schedule
        /// windows to redraw.
        /// </summary>
        private void ConfigFm_Schedule_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnOK and btnCancel set DialogResult through their designer properties, so any close
            // other than the OK button returns here and nothing is saved.
            if (DialogResult != DialogResult.OK)
            {
                return;
            }

            // Each separator combo holds KeyText<ScheduleViewSplit> items added in Load, so the
            // selected item's Key is the enum value to store.
            DrawComm.ViewStyle.UICfg.SplitOfAct = (UI_SplitOfAct.SelectedItem as KeyText<ScheduleViewSplit>).Key;
            DrawComm.ViewStyle.UICfg.SplitOfProperty = (UI_SplitOfProperty.SelectedItem as KeyText<ScheduleViewSplit>).Key;

            DrawComm.ViewStyle.PrintCfg.SplitOfAct = (Print_SplitOfAct.SelectedItem as KeyText<ScheduleViewSplit>).Key;
            DrawComm.ViewStyle.PrintCfg.SplitOfProperty = (Print_SplitOfProperty.SelectedItem as KeyText<ScheduleViewSplit>).Key;

            DrawComm.ViewStyle.ExportCfg.SplitOfAct = (Export_SplitOfAct.SelectedItem as KeyText<ScheduleViewSplit>).Key;
            DrawComm.ViewStyle.ExportCfg.SplitOfProperty = (Export_SplitOfProperty.SelectedItem as KeyText<ScheduleViewSplit>).Key;

            DrawComm.ViewStyle.PublishCfg.SplitOfAct = (Publish_SplitOfAct.SelectedItem as KeyText<ScheduleViewSplit>).Key;
            DrawComm.ViewStyle.PublishCfg.SplitOfProperty = (Publish_SplitOfProperty.SelectedItem as KeyText<ScheduleViewSplit>).Key;


            // Pages removed from the tab control by SetControlEnabled still exist as fields, so
            // their check boxes are read and written back here even while hidden.
            DrawComm.ViewStyle.UICfg.SectionsOrderIsColumn = UISectionsOrderIsColumnCb.Checked;
            DrawComm.ViewStyle.UICfg.SelfStudyCourseIsShow = UISelfStudyCourseIsShowCb.Checked;
            DrawComm.ViewStyle.UICfg.Squad_CourseIsShortName = UISquad_CourseIsShortNameCb.Checked;
            DrawComm.ViewStyle.UICfg.Squad_TeacherIsShow = UISquad_TeacherIsShowCb.Checked;
            DrawComm.ViewStyle.UICfg.Teacher_SquadIsShortName = UITeacher_SquadIsShortNameCb.Checked;
            DrawComm.ViewStyle.UICfg.Teacher_CourseIsShortName = UITeacher_CourseIsShortNameCb.Checked;
            DrawComm.ViewStyle.UICfg.Classroom_SquadIsShortName = UIClassroom_SquadIsShortNameCb.Checked;
            DrawComm.ViewStyle.UICfg.Classroom_CourseIsShow = UIClassroom_CourseIsShowCb.Checked;
            DrawComm.ViewStyle.UICfg.Classroom_CourseIsShortName = UIClassroom_CourseIsShortNameCb.Checked;


            DrawComm.ViewStyle.PrintCfg.SectionsOrderIsColumn = PrintSectionsOrderIsColumnCb.Checked;
            DrawComm.ViewStyle.PrintCfg.SelfStudyCourseIsShow = PrintSelfStudyCourseIsShowCb.Checked;
            DrawComm.ViewStyle.PrintCfg.Squad_CourseIsShortName = PrintSquad_CourseIsShortNameCb.Checked;
            DrawComm.ViewStyle.PrintCfg.Squad_TeacherIsShow = PrintSquad_TeacherIsShowCb.Checked;
            DrawComm.ViewStyle.PrintCfg.Teacher_SquadIsShortName = PrintTeacher_SquadIsShortNameCb.Checked;
            DrawComm.ViewStyle.PrintCfg.Teacher_CourseIsShortName = PrintTeacher_CourseIsShortNameCb.Checked;
            DrawComm.ViewStyle.PrintCfg.Classroom_SquadIsShortName = PrintClassroom_SquadIsShortNameCb.Checked;
            DrawComm.ViewStyle.PrintCfg.Classroom_CourseIsShow = PrintClassroom_CourseIsShowCb.Checked;
            DrawComm.ViewStyle.PrintCfg.Classroom_CourseIsShortName = PrintClassroom_CourseIsShortNameCb.Checked;


            // The Export page has no SectionsOrderIsColumn check box, so
            // ExportCfg.SectionsOrderIsColumn is neither read nor written by this form and keeps
            // its stored value.
            DrawComm.ViewStyle.ExportCfg.SelfStudyCourseIsShow = ExportSelfStudyCourseIsShowCb.Checked;
            DrawComm.ViewStyle.ExportCfg.Squad_CourseIsShortName = ExportSquad_CourseIsShortNameCb.Checked;
            DrawComm.ViewStyle.ExportCfg.Squad_TeacherIsShow = ExportSquad_TeacherIsShowCb.Checked;
            DrawComm.ViewStyle.ExportCfg.Teacher_SquadIsShortName = ExportTeacher_SquadIsShortNameCb.Checked;
            DrawComm.ViewStyle.ExportCfg.Teacher_CourseIsShortName = ExportTeacher_CourseIsShortNameCb.Checked;
            DrawComm.ViewStyle.ExportCfg.Classroom_SquadIsShortName = ExportClassroom_SquadIsShortNameCb.Checked;
            DrawComm.ViewStyle.ExportCfg.Classroom_CourseIsShow = ExportClassroom_CourseIsShowCb.Checked;
            DrawComm.ViewStyle.ExportCfg.Classroom_CourseIsShortName = ExportClassroom_CourseIsShortNameCb.Checked;


            DrawComm.ViewStyle.PublishCfg.SectionsOrderIsColumn = PublishSectionsOrderIsColumnCb.Checked;
            DrawComm.ViewStyle.PublishCfg.SelfStudyCourseIsShow = PublishSelfStudyCourseIsShowCb.Checked;
            DrawComm.ViewStyle.PublishCfg.Squad_CourseIsShortName = PublishSquad_CourseIsShortNameCb.Checked;
            DrawComm.ViewStyle.PublishCfg.Squad_TeacherIsShow = PublishSquad_TeacherIsShowCb.Checked;
            DrawComm.ViewStyle.PublishCfg.Teacher_SquadIsShortName = PublishTeacher_SquadIsShortNameCb.Checked;
            DrawComm.ViewStyle.PublishCfg.Teacher_CourseIsShortName = PublishTeacher_CourseIsShortNameCb.Checked;
            DrawComm.ViewStyle.PublishCfg.Classroom_SquadIsShortName = PublishClassroom_SquadIsShortNameCb.Checked;
            DrawComm.ViewStyle.PublishCfg.Classroom_CourseIsShow = PublishClassroom_CourseIsShowCb.Checked;
            DrawComm.ViewStyle.PublishCfg.Classroom_CourseIsShortName = PublishClassroom_CourseIsShortNameCb.Checked;



            // Swatch colours come from the panels' BackColor, which is set either in Load or by
            // ColorPnl_DoubleClick.
            DrawComm.ViewStyle.ColorCfg.FocusedBackColor = FocusedBackColorPnl.BackColor;
            DrawComm.ViewStyle.ColorCfg.LikeFocusedBackColor = LikeFocusedBackColorPnl.BackColor;
            DrawComm.ViewStyle.ColorCfg.ClashColor = ClashColorPnl.BackColor;

            DrawComm.ViewStyle.AutoSave = AutoSaveCb.Checked;
            DrawComm.ViewStyle.AllLikeUICfg = AllLikeUICfgCb.Checked;

            // The spinner's range is 0 to 20 with no fractional step configured, so the cast
            // yields an int in that range.
            DrawComm.ViewStyle.FontSizeCfg = (int)FontSizeCfgNud.Value;


            // Saving comes after every field assignment above, so the persisted configuration
            // includes all edits made in this dialog.
            DrawComm.ViewStyle.SaveScheduleViewCfg();
            // 打开的课表窗口按新的设置重画
            WinFmApp.UI.ToSurfaceMessageHandler(this, Message_ToSurface.ViewStyleChanged, null);
        }

        /// <summary>
        /// Loads the stored view style into the controls, then shows or hides tabs to match
        /// AllLikeUICfg.
        /// </summary>
        private void ConfigFm_Schedule_Load(object sender, EventArgs e)
        {
            // The designer seeds some combos with plain string items; clearing first means every
            // item is a KeyText<ScheduleViewSplit>, which the casts in FormClosing and the lookups
            // below rely on.
            UI_SplitOfAct.Items.Clear();
            UI_SplitOfProperty.Items.Clear();

            Print_SplitOfAct.Items.Clear();
            Print_SplitOfProperty.Items.Clear();

            Export_SplitOfAct.Items.Clear();
            Export_SplitOfProperty.Items.Clear();

            Publish_SplitOfAct.Items.Clear();
            Publish_SplitOfProperty.Items.Clear();

            // A separate list is built for each combo, so the combos do not share one item
            // collection.
            UI_SplitOfAct.Items.AddRange(ExEnum.ListDescription(new ScheduleViewSplit()).ToArray());
            UI_SplitOfProperty.Items.AddRange(ExEnum.ListDescription(new ScheduleViewSplit()).ToArray());

            Print_SplitOfAct.Items.AddRange(ExEnum.ListDescription(new ScheduleViewSplit()).ToArray());
            Print_SplitOfProperty.Items.AddRange(ExEnum.ListDescription(new ScheduleViewSplit()).ToArray());

            Export_SplitOfAct.Items.AddRange(ExEnum.ListDescription(new ScheduleViewSplit()).ToArray());
            Export_SplitOfProperty.Items.AddRange(ExEnum.ListDescription(new ScheduleViewSplit()).ToArray());

            Publish_SplitOfAct.Items.AddRange(ExEnum.ListDescription(new ScheduleViewSplit()).ToArray());
            Publish_SplitOfProperty.Items.AddRange(ExEnum.ListDescription(new ScheduleViewSplit()).ToArray());


            // Items must be filled before SelectedItem is set, because the selection is picked by
            // matching each item's Key against the stored enum value.
            UI_SplitOfAct.SelectedItem = UI_SplitOfAct.Items.FirstOrDefault(x => (x as KeyText<ScheduleViewSplit>).Key == DrawComm.ViewStyle.UICfg.SplitOfAct);
            UI_SplitOfProperty.SelectedItem = UI_SplitOfProperty.Items.FirstOrDefault(x => (x as KeyText<ScheduleViewSplit>).Key == DrawComm.ViewStyle.UICfg.SplitOfProperty);

            Print_SplitOfAct.SelectedItem = Print_SplitOfAct.Items.FirstOrDefault(x => (x as KeyText<ScheduleViewSplit>).Key == DrawComm.ViewStyle.PrintCfg.SplitOfAct);
            Print_SplitOfProperty.SelectedItem = Print_SplitOfProperty.Items.FirstOrDefault(x => (x as KeyText<ScheduleViewSplit>).Key == DrawComm.ViewStyle.PrintCfg.SplitOfProperty);

            Export_SplitOfAct.SelectedItem = Export_SplitOfAct.Items.FirstOrDefault(x => (x as KeyText<ScheduleViewSplit>).Key == DrawComm.ViewStyle.ExportCfg.SplitOfAct);
            Export_SplitOfProperty.SelectedItem = Export_SplitOfProperty.Items.FirstOrDefault(x => (x as KeyText<ScheduleViewSplit>).Key == DrawComm.ViewStyle.ExportCfg.SplitOfProperty);

            Publish_SplitOfAct.SelectedItem = Publish_SplitOfAct.Items.FirstOrDefault(x => (x as KeyText<ScheduleViewSplit>).Key == DrawComm.ViewStyle.PublishCfg.SplitOfAct);
            Publish_SplitOfProperty.SelectedItem = Publish_SplitOfProperty.Items.FirstOrDefault(x => (x as KeyText<ScheduleViewSplit>).Key == DrawComm.ViewStyle.PublishCfg.SplitOfProperty);

            // Each check box mirrors one boolean in the matching config object; FormClosing
            // performs the reverse assignment with the same pairs.
            UISectionsOrderIsColumnCb.Checked = DrawComm.ViewStyle.UICfg.SectionsOrderIsColumn;
            UISelfStudyCourseIsShowCb.Checked = DrawComm.ViewStyle.UICfg.SelfStudyCourseIsShow;
            UISquad_CourseIsShortNameCb.Checked = DrawComm.ViewStyle.UICfg.Squad_CourseIsShortName;
            UISquad_TeacherIsShowCb.Checked = DrawComm.ViewStyle.UICfg.Squad_TeacherIsShow;
            UITeacher_SquadIsShortNameCb.Checked = DrawComm.ViewStyle.UICfg.Teacher_SquadIsShortName;
            UITeacher_CourseIsShortNameCb.Checked = DrawComm.ViewStyle.UICfg.Teacher_CourseIsShortName;
            UIClassroom_SquadIsShortNameCb.Checked = DrawComm.ViewStyle.UICfg.Classroom_SquadIsShortName;
            UIClassroom_CourseIsShowCb.Checked = DrawComm.ViewStyle.UICfg.Classroom_CourseIsShow;
            UIClassroom_CourseIsShortNameCb.Checked = DrawComm.ViewStyle.UICfg.Classroom_CourseIsShortName;


            PrintSectionsOrderIsColumnCb.Checked = DrawComm.ViewStyle.PrintCfg.SectionsOrderIsColumn;
            PrintSelfStudyCourseIsShowCb.Checked = DrawComm.ViewStyle.PrintCfg.SelfStudyCourseIsShow;
            PrintSquad_CourseIsShortNameCb.Checked = DrawComm.ViewStyle.PrintCfg.Squad_CourseIsShortName;
            PrintSquad_TeacherIsShowCb.Checked = DrawComm.ViewStyle.PrintCfg.Squad_TeacherIsShow;
            PrintTeacher_SquadIsShortNameCb.Checked = DrawComm.ViewStyle.PrintCfg.Teacher_SquadIsShortName;
            PrintTeacher_CourseIsShortNameCb.Checked = DrawComm.ViewStyle.PrintCfg.Teacher_CourseIsShortName;
            PrintClassroom_SquadIsShortNameCb.Checked = DrawComm.ViewStyle.PrintCfg.Classroom_SquadIsShortName;
            PrintClassroom_CourseIsShowCb.Checked = DrawComm.ViewStyle.PrintCfg.Classroom_CourseIsShow;
            PrintClassroom_CourseIsShortNameCb.Checked = DrawComm.ViewStyle.PrintCfg.Classroom_CourseIsShortName;


            // As in FormClosing, ExportCfg.SectionsOrderIsColumn has no control on the Export page
            // and is skipped here.
            ExportSelfStudyCourseIsShowCb.Checked = DrawComm.ViewStyle.ExportCfg.SelfStudyCourseIsShow;
            ExportSquad_CourseIsShortNameCb.Checked = DrawComm.ViewStyle.ExportCfg.Squad_CourseIsShortName;
            ExportSquad_TeacherIsShowCb.Checked = DrawComm.ViewStyle.ExportCfg.Squad_TeacherIsShow;
            ExportTeacher_SquadIsShortNameCb.Checked = DrawComm.ViewStyle.ExportCfg.Teacher_SquadIsShortName;
            ExportTeacher_CourseIsShortNameCb.Checked = DrawComm.ViewStyle.ExportCfg.Teacher_CourseIsShortName;
            ExportClassroom_SquadIsShortNameCb.Checked = DrawComm.ViewStyle.ExportCfg.Classroom_SquadIsShortName;
            ExportClassroom_CourseIsShowCb.Checked = DrawComm.ViewStyle.ExportCfg.Classroom_CourseIsShow;
            ExportClassroom_CourseIsShortNameCb.Checked = DrawComm.ViewStyle.ExportCfg.Classroom_CourseIsShortName;


            PublishSectionsOrderIsColumnCb.Checked = DrawComm.ViewStyle.PublishCfg.SectionsOrderIsColumn;
            PublishSelfStudyCourseIsShowCb.Checked = DrawComm.ViewStyle.PublishCfg.SelfStudyCourseIsShow;
            PublishSquad_CourseIsShortNameCb.Checked = DrawComm.ViewStyle.PublishCfg.Squad_CourseIsShortName;
            PublishSquad_TeacherIsShowCb.Checked = DrawComm.ViewStyle.PublishCfg.Squad_TeacherIsShow;
            PublishTeacher_SquadIsShortNameCb.Checked = DrawComm.ViewStyle.PublishCfg.Teacher_SquadIsShortName;
            PublishTeacher_CourseIsShortNameCb.Checked = DrawComm.ViewStyle.PublishCfg.Teacher_CourseIsShortName;
            PublishClassroom_SquadIsShortNameCb.Checked = DrawComm.ViewStyle.PublishCfg.Classroom_SquadIsShortName;
            PublishClassroom_CourseIsShowCb.Checked = DrawComm.ViewStyle.PublishCfg.Classroom_CourseIsShow;
            PublishClassroom_CourseIsShortNameCb.Checked = DrawComm.ViewStyle.PublishCfg.Classroom_CourseIsShortName;



            FocusedBackColorPnl.BackColor = DrawComm.ViewStyle.ColorCfg.FocusedBackColor;
            LikeFocusedBackColorPnl.BackColor = DrawComm.ViewStyle.ColorCfg.LikeFocusedBackColor;
            ClashColorPnl.BackColor = DrawComm.ViewStyle.ColorCfg.ClashColor;
            // IsColorConfig is read during Load, so callers must set it before showing the form to
            // have the colour page open first.
            if (IsColorConfig)
                ConfigTc.SelectedTab = ColorTp;

            AutoSaveCb.Checked = DrawComm.ViewStyle.AutoSave;
            // Setting Checked raises CheckedChanged only when the value actually changes, so the
            // explicit SetControlEnabled call at the end is still needed when the stored value
            // equals the designer default.
            AllLikeUICfgCb.Checked = DrawComm.ViewStyle.AllLikeUICfg;

            // NumericUpDown.Value throws when given a value outside Minimum..Maximum. For example,
            // a stored value of 25 fails the check against the maximum of 20, and the spinner
            // keeps its designer value of 15. Because FormClosing writes the spinner back, that 15
            // would then be saved.
            if (DrawComm.ViewStyle.FontSizeCfg >= FontSizeCfgNud.Minimum
                && DrawComm.ViewStyle.FontSizeCfg <= FontSizeCfgNud.Maximum)
            {
                FontSizeCfgNud.Value = DrawComm.ViewStyle.FontSizeCfg;
            }

            // Created with this form, WinFmApp.ClientConfig and the key "FormRem".
            new FormMemoryImpl(this, WinFmApp.ClientConfig, "FormRem");

            // Applies the tab layout for the AllLikeUICfg value just loaded, whether or not
            // CheckedChanged fired.
            SetControlEnabled();
        }

        /// <summary>
        /// After confirmation, asks the business logic to reset the user's saved grid
        /// customisations and reports the result.
        /// </summary>
        private void ResetGridBtn_Click(object sender, EventArgs e)
        {
            if (!WinFmApp.Confirm("终极排课大部分表格允许通过鼠标右键菜单定制并保存，重置后这些表格将恢复默认状态"))
            {
                return;
            }
            // The result pairs a success flag (Key) with a message (Text); the message is only
            // shown on failure.
            var v = WinFmApp.ClientBizLogic.ResetUserConfig();
            if (v.Key)
            {
                ExUI.ShowInfo("所有表格已重置，清保存课表并重新启动此程序");
            }
            else
            {
                ExUI.ShowErrInfo("表格重置失败，信息：" + v.Text);
            }
        }

        /// <summary>
        /// When AllLikeUICfg is checked, the Print, Export and Publish pages are taken out of the
        /// tab control; when unchecked, they are put back. Only their visibility changes, and their
        /// controls keep their values.
        /// </summary>
        private void SetControlEnabled()
        {
            if (AllLikeUICfgCb.Checked)
            {
                this.ConfigTc.TryRemove(PrintTp);
                this.ConfigTc.TryRemove(ExportTp);
                this.ConfigTc.TryRemove(PublishTp);
            }
            else
            {
                this.ConfigTc.TryAdd(PrintTp);
                this.ConfigTc.TryAdd(ExportTp);
                this.ConfigTc.TryAdd(PublishTp);
            }
        }

        /// <summary>
        /// Keeps the tab set in step with the check box while the dialog is open.
        /// </summary>
        private void AllLikeUICfgCb_CheckedChanged(object sender, EventArgs e)
        {
            SetControlEnabled();
        }

        private void ExportTp_Click(object sender, EventArgs e)
        {

        }
    }
}
