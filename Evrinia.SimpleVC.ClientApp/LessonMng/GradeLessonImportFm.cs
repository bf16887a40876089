/*
 * A two-step import wizard for grade lesson arrangements, held in one form that swaps two panels
 * filling the same area. The load step reads an Excel file through Mng and shows its raw tables.
 * The Next step checks the data, binds the checked lists and new base data to the grids on the
 * import step, and Import writes them. SetControlEnabled derives every button's enabled state from
 * which panel is visible and from Mng's loaded and checked state, so each step calls it after
 * changing either.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.GridBind.WinForm;
using Evrinia.SimpleVC.BizCommon;
using Evrinia.SimpleVC.Drawing;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    public partial class GradeLessonImportFm : Form
    {
        /// <summary>
        /// These binds drive the check-result grids on the import panel, not the raw-data grids on
        /// the load panel.
        /// </summary>
        private IGridViewBind<ViewGradeLesson_ImportExport> GradeCorseActCountBind;
        private IGridViewBind<ViewGradeLesson_ImportExportAptTcher> SquadCorseTeacherBind;
        private IGridViewBind<ViewEntityCommon> ImportBaseDataBind;

        public GradeLessonImportFm()
        {
            InitializeComponent();
            // Both panels fill the client area, so only one may be visible at a time; the form
            // opens on the load step.
            LoadDataPanel.Dock = DockStyle.Fill;
            ImportPanel.Dock = DockStyle.Fill;
            ImportPanel.Visible = false;
        }
        private void LessonImportFm_Load(object sender, EventArgs e)
        {
            // Mng must be created here, before SetControlEnabled runs, because that method reads
            // Mng's properties.
            Mng = new GradeLessonImportExportMng();

            GradeCorseActCountBind = new GridViewBind<ViewGradeLesson_ImportExport>(
                GradeCorseActCountCheckGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            SquadCorseTeacherBind = new GridViewBind<ViewGradeLesson_ImportExportAptTcher>(
                SquadCorseTeacherCheckGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            ImportBaseDataBind = new GridViewBind<ViewEntityCommon>(
                ImportBaseDataGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);

            new FormMemoryImpl(this, WinFmApp.ClientConfig);

            SetControlEnabled();
        }

        private void ExportTempletTs_Click(object sender, EventArgs e)
        {
            string fileName = ExIO.GetSaveFileName(
                "xls files(*.xls)|*.xls|All files(*.*)|*.*", 
                "终极排课软件4_年级课务安排模版");
            // An empty name means the save dialog was cancelled, so nothing is exported.
            if (String.IsNullOrEmpty(fileName)) return;

            var ret = WinFmApp.BindToExcel.DataSetToExcel(
                GradeLessonImportExportMng.BuildTempletData(), fileName);
            if (ret.Key) ExUI.ShowInfo("导出年级课务安排模版到文件： " + fileName);
            else ExUI.ShowErrInfo("导出年级课务安排模版失败，信息： " + ret.Text);
        }

        /// <summary>
        /// Previous works only on the import step, Next only on the load step once a data set is
        /// loaded, and Import only after the data has passed the check.
        /// </summary>
        private void SetControlEnabled()
        {
            PreviousBtn.Enabled = !LoadDataPanel.Visible;
            NextBtn.Enabled = LoadDataPanel.Visible && Mng.SourceDataSet != null;
            ImportBtn.Enabled = Mng.SourceDataIsChecked;
        }
        private GradeLessonImportExportMng Mng { get; set; }

        private void PreviousBtn_Click(object sender, EventArgs e)
        {
            LoadDataPanel.Visible = true;
            ImportPanel.Visible = false;
            SetControlEnabled();
        }

        private void LoadDataTs_Click(object sender, EventArgs e)
        {
            string fileName = ExIO.GetOpenFileName(
                "xls files(*.xls)|*.xls|All files(*.*)|*.*");
            if (String.IsNullOrEmpty(fileName)) return;

            // Clearing every grid and bind first means a failed load leaves no stale data from an
            // earlier file on screen.
            GradeCorseActCountGrid.DataSource = null;
            SquadCorseTeacherGrid.DataSource = null;
            GradeCorseActCountBind.Binding(null);
            SquadCorseTeacherBind.Binding(null);
            ImportBaseDataBind.Binding(null);

            KeyText<bool> ret = Mng.LoadData(fileName);
            // A successful load may still carry a message, which is shown as info; on failure the
            // tables are not bound and only the button states are refreshed.
            if (ret.Key) { if (!String.IsNullOrEmpty(ret.Text)) ExUI.ShowInfo(ret.Text); }
            else 
            { 
                ExUI.ShowErrInfo("装载年级课务安排失败，信息： " + ret.Text); 
                SetControlEnabled();
                return; 
            }

            GradeCorseActCountGrid.DataSource = Mng.SourceDataSet.Tables[GradeLessonImportExportMng.GradeCorseActCount];
            SquadCorseTeacherGrid.DataSource = Mng.SourceDataSet.Tables[GradeLessonImportExportMng.SquadCorseTeacher];
            SetControlEnabled();
        }

        private void NextBtn_Click(object sender, EventArgs e)
        {
            // The check runs only while the data is unchecked; if it has already been checked,
            // Next just switches panels with the existing bindings.
            if (!Mng.SourceDataIsChecked)
            {
                var ret = Mng.CheckSourceData();
                if (!ret.Key)
                {
                    ExUI.ShowErrInfo("操作失败，信息：" + ret.Text);
                    return;
                }
                else if (Mng.SourceDataIsChecked)
                {
                    this.GradeCorseActCountBind.Binding(Mng.GradeCorseActCountDataList);
                    this.SquadCorseTeacherBind.Binding(Mng.SquadCorseTeacherDataList);
                    this.ImportBaseDataBind.Binding(Mng.ImportBaseDataList);
                }
            }
            LoadDataPanel.Visible = false;
            ImportPanel.Visible = true;
            SetControlEnabled();
        }

        private void ImportBtn_Click(object sender, EventArgs e)
        {
            // On success the form closes; on failure it stays on the import step so the user can
            // retry or go back.
            var ret = Mng.Import();
            if (ret.Key)
            {
                ExUI.ShowInfo("导入年级课务安排成功");
                this.Close();
            }
            else ExUI.ShowErrInfo("导入年级课务安排失败，信息： " + ret.Text);
        }

        private void ImportHelpTs_Click(object sender, EventArgs e)
        {
            new GradeLessonImportHelpFm().ShowDialog();
        }

        private void ExportDataTs_Click(object sender, EventArgs e)
        {
            ExportData();
        }

        /// <summary>
        /// 导出当前数据(年级课务导出)
        /// </summary>
        internal static void ExportData()
        {
            DataSet ds = GradeLessonImportExportMng.BuildExportData();

            string fileName = ExIO.GetSaveFileName(
                "xls files(*.xls)|*.xls|All files(*.*)|*.*", 
                WinFmApp.ClientBizLogic.NowSolution.Name + "_年级课务安排");
            if (String.IsNullOrEmpty(fileName)) return;

            var ret = WinFmApp.BindToExcel.DataSetToExcel(ds, fileName);
            // The business log entry is written only after the Excel file was written
            // successfully.
            if (ret.Key)
            {
                WinFmApp.ClientBizLogic.WriteVCSolutionBizLog(
                    VcSolutionFnItemDef.GradeLesson_数据导出, 
                    WinFmApp.ClientBizLogic.NowSolution.AutoId,
                    true,
                    String.Format("排课方案：{0}", WinFmApp.ClientBizLogic.NowSolution.Name));
                ExUI.ShowInfo("导出年级课务安排到文件： " + fileName);
            }
            else ExUI.ShowErrInfo("导出年级课务安排失败，信息： " + ret.Text);
        }
    }
}
