using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 新客户注册结果
    /// </summary>
    [Serializable]
    public class WSCustomerRegResult {
        /// <summary>
        /// 新客户的管理员用户，失败时为 null
        /// </summary>
        public EnEMUser User { get; set; }
        public WSLoginMessage Message { get; set; }
    }
}
