using System.ComponentModel;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 用户的客户身份
    /// </summary>
    public enum CustomerState {
        [Description("普通")]
        Normal = 0,
        /// <summary>
        /// 系统管理员，收发消息时用户 Id 记为 0
        /// </summary>
        [Description("管理员")]
        TSAdmin,
    }
}
