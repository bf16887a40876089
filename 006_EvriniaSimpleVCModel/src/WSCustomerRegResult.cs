using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 新客户注册结果
    /// </summary>
    [Serializable]
    public class WSCustomerRegResult {
    }
}
