/*
 * Runs a two-step import of special lesson arrangements from an .xls file. Step one loads the file
 * into a read-only grid; Next asks the shared SpecialLsnImportExportMng to check the loaded rows
 * and, on success, switches to step two, which shows the checked rows and any new base data side
 * by side. Import commits through the same manager and closes the form on success. Panel
 * visibility and the manager's state are the only inputs SetControlEnabled uses to decide which
 * buttons are active. Exporting current data or a blank template does not depend on the wizard
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Framework.GridBind;
using TorsaRen.Framework.GridBind.WinForm;
using TorsaRen.Extend.ControlEx;
using TorsaRen.ExcelImportExport;
using Evrinia.SimpleVC.Drawing;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 特殊课务安排的导入界面.
    /// </summary>
    public partial class SpecialLsnImportFm : Form
    {
        /// <summary>
        /// Bindings for the load grid, the checked-result grid and the new-base-data grid, created
        /// in the Load handler.
        /// </summary>
        private IGridViewBind<EtpSpecialLsn> SourceDataBind;
        private IGridViewBind<EtpSpecialLsn> CheckedDataBind;
        private IGridViewBind<ViewEntityCommon> ImportBaseDataBind;

        /// <summary>
        /// 构造函数.
        /// </summary>
        public SpecialLsnImportFm()
        {
            InitializeComponent();
            // Both step panels fill the same client area, so which step is on screen depends only
            // on their Visible flags; hiding ImportPanel starts the form on step one.
            LoadDataPanel.Dock = DockStyle.Fill;
            ImportPanel.Dock = DockStyle.Fill;
            ImportPanel.Visible = false;
        }

        private SpecialLsnImportExportMng mng;
        private SpecialLsnImportExportMng Mng { get { return mng; } set { mng = value; } }

        private void SpecialLsnImportFm_Load(object sender, EventArgs e)
        {
            // Created here before SetControlEnabled runs, since that method reads Mng.
            Mng = new SpecialLsnImportExportMng();
            SourceDataBind = new GridViewBind<EtpSpecialLsn>(LoadDataGrid, WinFmApp.UserConfig,
                WinFmApp.BindToExcel, 0, new GridBindColumnMngImplV1<EtpSpecialLsn>(
                new AttributeProviderOrmProperty2GridBindColumn(), new AttributeProviderExcelColumn2GridBindColumn()));
            CheckedDataBind = new GridViewBind<EtpSpecialLsn>(CheckedDataGrid, WinFmApp.UserConfig,
              WinFmApp.BindToExcel, 1, new GridBindColumnMngImplV1<EtpSpecialLsn>(
              new AttributeProviderOrmProperty2GridBindColumn(), new AttributeProviderExcelColumn2GridBindColumn()));
            ImportBaseDataBind = new GridViewBind<ViewEntityCommon>(ImportBaseDataGrid, WinFmApp.UserConfig,
               WinFmApp.BindToExcel);
            new FormMemoryImpl(this, WinFmApp.ClientConfig);

            SetControlEnabled();
        }

        /// <summary>
        /// With a file loaded and still on step one, Previous is off and Next is on. Import follows
        /// only Mng.SourceDataIsChecked, whichever panel is showing.
        /// </summary>
        private void SetControlEnabled()
        {
            PreviousBtn.Enabled = !LoadDataPanel.Visible;
            NextBtn.Enabled = LoadDataPanel.Visible && Mng.SourceDataList != null;
            ImportBtn.Enabled = Mng.SourceDataIsChecked;
        }

        private void PreviousBtn_Click(object sender, EventArgs e)
        {
            LoadDataPanel.Visible = true;
            ImportPanel.Visible = false;
            SetControlEnabled();
        }

        private void NextBtn_Click(object sender, EventArgs e)
        {
            // A failed check leaves the form on step one. A check that succeeds without setting
            // SourceDataIsChecked still moves to step two, but the result grids stay unbound and
            // Import stays disabled.
            KeyText<bool> kt = Mng.CheckSourceData(IsOverrideLikeCb.Checked);
            if (!kt.Key)
            {
                ExUI.ShowErrInfo(string.Concat("操作失败，信息：", kt.Text));
            }
            else
            {
                if (Mng.SourceDataIsChecked)
                {
                    CheckedDataBind.Binding(Mng.CheckedDataList);
                    ImportBaseDataBind.Binding(Mng.ImportBaseDataList);
                }
                LoadDataPanel.Visible = false;
                ImportPanel.Visible = true;
                SetControlEnabled();
            }
        }

        private void LoadDataTs_Click(object sender, EventArgs e)
        {
            string path = ExIO.GetOpenFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", null, null);
            if (string.IsNullOrEmpty(path)) return;

            // All three grids are cleared before loading, so an earlier file's rows and check
            // results are not shown even if this load fails.
            SourceDataBind.Binding(null);
            CheckedDataBind.Binding(null);
            ImportBaseDataBind.Binding(null);

            KeyText<bool> kt = Mng.LoadData(path);
            if (kt.Key)
            {
                // A successful load may still return a message, which is shown as information.
                if (!string.IsNullOrEmpty(kt.Text)) ExUI.ShowInfo(kt.Text);
            }
            else
            {
                ExUI.ShowErrInfo(string.Concat("装载特殊课务安排失败，信息： ", kt.Text));
                // On failure, buttons are refreshed and the source grid stays empty.
                SetControlEnabled();
                return;
            }
            SourceDataBind.DataSource = Mng.SourceDataList;

            SetControlEnabled();
        }

        private void ExportDataTs_Click(object sender, EventArgs e)
        {
            string path = ExIO.GetSaveFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", string.Concat(WinFmApp.ClientBizLogic.NowSolution.Name,
               "_特殊课务安排"), null);
            if (string.IsNullOrEmpty(path)) return;

            // The export data comes from the static BuildExportData, not from the rows shown in
            // the grid.
            KeyText<bool> kt = WinFmApp.ExcelImportExport.ExportPlane<EtpSpecialLsn>(path, SpecialLsnImportExportMng.BuildExportData());
            if (kt.Key) ExUI.ShowInfo(string.Concat("导出特殊课务安排到文件：", path)); else ExUI.ShowErrInfo(string.Concat("导出特殊课务安排失败，信息：", kt.Text));
        }

        private void ExportTempletTs_Click(object sender, EventArgs e)
        {
            string path = ExIO.GetSaveFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", "终极排课软件4_特殊课务安排模版", null);
            if (string.IsNullOrEmpty(path)) return;

            KeyText<bool> kt = WinFmApp.ExcelImportExport.CreateTempletPlane<EtpSpecialLsn>(path);
            if (kt.Key) ExUI.ShowInfo(string.Concat("导出特殊课务安排模版到文件：", path)); else ExUI.ShowErrInfo(string.Concat("导出特殊课务安排失败，信息：", kt.Text));
        }

        private void ImportBtn_Click(object sender, EventArgs e)
        {
            // The override checkbox is passed here just as it was to the check step.
            KeyText<bool> kt = Mng.Import(IsOverrideLikeCb.Checked);
            if (kt.Key)
            {
                ExUI.ShowInfo("导入特殊课务安排成功");
                Close();
            }
            else ExUI.ShowErrInfo(string.Concat("导入特殊课务安排失败，信息： ", kt.Text));
        }
    }
}
