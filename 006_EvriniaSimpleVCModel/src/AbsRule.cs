using System.ComponentModel;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 绝对规则（课时上的规则值）
    /// </summary>
    public enum AbsRule {
        [Description("无")]
        Empty = 0,
    }
}
