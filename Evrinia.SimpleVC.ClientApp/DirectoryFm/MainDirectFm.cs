/*
 * Serves as a launcher page whose picture buttons, wired in the designer to one click handler, are
 * dispatched by their caption text. Auto-scheduling, the overall timetable, the academic system
 * and help are handled inline. Every other caption goes to the inherited DefItemClick, including
 * those registered in FormMap by the constructor. ToSurfaceMessageHandler toggles the
 * solution-dependent buttons.
 */
using System;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using System.Diagnostics;
using Evrinia.SimpleVC.Model.K12Common;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.ClientApp.DirectoryFm
{
    public partial class MainDirectFm : BaseDirectFm, IUIModule
    {
        public MainDirectFm()
        {
            InitializeComponent();
            // These keys equal the buttons' designer-set captions, which DirectBtn_Click passes
            // on, so renaming a caption means updating its key here too.
            FormMap.Add("基础数据", typeof(BaseDataDirectFm));
            FormMap.Add("课务安排", typeof(LessonDirectFm));
            FormMap.Add("规则管理", typeof(RuleDirectFm));
            FormMap.Add("课表输出", typeof(ExportDirectFm));
            FormMap.Add("系统设置", typeof(SystemMngDirectFm));
        }

        private void MainDirectFm_Load(object sender, EventArgs e)
        {
            // The inherited close button is hidden once the form loads.
            CloseBtn.Visible = false;
        }

        public void DirectBtn_Click(object sender, EventArgs e)
        {
            // Routing depends on the caption text, not the control's Name.
            string name = (sender as Control).Text;
            switch (name)
            {
                case "自动排课":
                    ScheduleFm frm = new ScheduleFm();
                    if (frm.ShowDialog() == DialogResult.OK)		//但是没有处理窗体关闭的按钮
                    {
                        // After a confirmed run the failed count picks the message: 3 shows an
                        // error naming 3, 0 shows the success info.
                        var badCnt = WinFmApp.ClientBizLogic.ScheduleEngine.GetFailedActList().FailedActCount;
                        if (badCnt > 0)
                            ExUI.ShowErrInfo("当前课表尚存在违反规则与冲突的课节 " + badCnt);
                        else
                            ExUI.ShowInfo("课表正确, 无任何违反规则与冲突的课节");
                    }
                    // ShowDialog does not dispose the form on close, so it is disposed here for
                    // any dialog result.
                    frm.Dispose();
                    break;
                case "总课表":
                    EnService service = WinFmApp.ClientBizLogic.GetService_View(WinFmApp.ClientBizLogic.NowSolution.AutoId);
                    if (service.IsEnabled)
                    {
                        // Unsaved engine changes only trigger a notice; the link still opens.
                        if (WinFmApp.ClientBizLogic.ScheduleEngine.IsModified)
                            ExUI.ShowInfo("课表的改动只有在保存后才会在网页上体现");
                        Process.Start(service.Url);
                    }
                    else
                        ExUI.ShowErrInfo("获取课表预览链接失败，信息：" + service.ErrorInfo);
                    break;
                case "教务管理系统":
                    // Reuses the variable from the previous case, since switch sections share one
                    // scope.
                    service = WinFmApp.ClientBizLogic.GetService_K12EM();
                    if (service.IsEnabled)
                        Process.Start(service.Url);
                    else
                        ExUI.ShowErrInfo("获取教务管理系统链接失败，信息：" + service.ErrorInfo);
                    break;
                case "系统帮助":
                    Process.Start(ProductSupport.GetSupportUrl("VC4", "Help"));
                    break;
                default:
                    DefItemClick(name);
                    break;
            }
        }

        public void ToSurfaceMessageHandler(object sender, Message_ToSurface message, object data)
        {
            switch (message)
            {
                case Message_ToSurface.NowSolutionChanged:
                    // These six buttons need a current solution; help, settings and the
                    // academic-system button are left unchanged.
                    BaseDataMngPb.Enabled = WinFmApp.ClientBizLogic.NowSolution != null;
                    LessonMngPb.Enabled = WinFmApp.ClientBizLogic.NowSolution != null;
                    RuleMngPb.Enabled = WinFmApp.ClientBizLogic.NowSolution != null;
                    AutoSchedulePb.Enabled = WinFmApp.ClientBizLogic.NowSolution != null;
                    GlobalViewPb.Enabled = WinFmApp.ClientBizLogic.NowSolution != null;
                    ExportPb.Enabled = WinFmApp.ClientBizLogic.NowSolution != null;
                    break;
            }
        }
    }
}
