/*
 * Login mode; with no explicit values, ClickOnce is 0, WinApp 1, ReLink 2.
 */
using System.ComponentModel;

namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 登陆方式
    /// </summary>
    public enum LoginKind
    {
        [Description("在线运行")]
        ClickOnce,
        [Description("本地安装")]
        WinApp,

        [Description("重连")]
        ReLink,
    }
}
