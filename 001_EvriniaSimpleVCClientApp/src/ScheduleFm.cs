using System;
using System.Windows.Forms;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// 自动排课：现在只显示当前课表待处理的课节数，以取消关闭
    /// </summary>
    public partial class ScheduleFm : Form
    {
        public ScheduleFm()
        {
            InitializeComponent();
        }

        private void ScheduleFm_Load(object sender, EventArgs e)
        {
            int count = WinFmApp.ClientBizLogic.ScheduleEngine.GetFailedActList().FailedActCount;
            InfoLab.Text = "当前课表违反规则、冲突与待排的课节数：" + count;
        }
    }
}
