/*
 * User status; Invalid is explicitly 0, so an unset value reads as Invalid.
 */
using System.ComponentModel;

namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 用户状态
    /// </summary>
    public enum UserState
    {
        [Description("无效")]
        Invalid = 0,
        [Description("正常")]
        IsNormal,
        [Description("禁用")]
        IsDisable,
    }
}
