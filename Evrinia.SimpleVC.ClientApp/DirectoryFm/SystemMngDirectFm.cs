/*
 * Handles clicks from both button groups on this settings menu, the user-information group and the
 * display-and-colour group, through one handler. It maps the item text to a misc function number
 * for FunctionResponse.Response.
 */
namespace Evrinia.SimpleVC.ClientApp.DirectoryFm
{
    /// <summary>
    /// 系统设置界面
    /// </summary>
    public partial class SystemMngDirectFm : BaseDirectFm
    {
        public SystemMngDirectFm()
        {
            InitializeComponent();
        }

        private void ItemClick(object sender, TorsaRen.Extend.ControlEx.ButtonGroupEventArgs e)
        {
            // The case labels must stay identical to the strings added to the two button groups'
            // Items, or the click is ignored.
            switch (e.Value)
            {
                case "查看用户信息":
                    FunctionResponse.Response((int)FunctionTree.misc.VC4ViewUserInfo);
                    break;
                case "修改用户信息":
                    FunctionResponse.Response((int)FunctionTree.misc.UserEdit);
                    break;
                case "修改口令":
                    FunctionResponse.Response((int)FunctionTree.misc.VC4ModifyPwd);
                    break;
                case "显示与操作习惯配置":
                    FunctionResponse.Response((int)FunctionTree.misc.ViewConfig);
                    break;
                // This opens the same form as the display setting above, switched into colour mode
                // with IsColorConfig.
                case "配色":
                    FunctionResponse.Response((int)FunctionTree.misc.SetColorConfig);
                    break;
            }
        }
    }
}
