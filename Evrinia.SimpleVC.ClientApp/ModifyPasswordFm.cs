/*
 * Validates a password change only when the dialog closes with OK, and keeps the dialog open if
 * the two new entries differ or the change is refused.
 */
using System;
using System.Windows.Forms;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// 修改本人的口令：原口令、新口令及确认，修改成功时以 OK 关闭
    /// </summary>
    public partial class ModifyPasswordFm : Form
    {
        public ModifyPasswordFm()
        {
            InitializeComponent();
        }

        private void ModifyPasswordFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing with any other result, such as Cancel, skips every check.
            if (DialogResult != DialogResult.OK)
                return;
            if (NewPasswordTb.Text != NewPassword2Tb.Text)
            {
                ExUI.ShowErrInfo("两次输入的口令不一致");
                e.Cancel = true;
                return;
            }
            // kt.Key reports success and kt.Text holds the message; setting e.Cancel keeps the
            // typed values so the user can retry.
            var kt = WinFmApp.ClientBizLogic.ModifyUserPassword(OldPasswordTb.Text, NewPasswordTb.Text);
            if (kt.Key)
                ExUI.ShowInfo("口令已修改");
            else
            {
                ExUI.ShowErrInfo("修改口令失败，信息：" + kt.Text);
                e.Cancel = true;
            }
        }
    }
}
