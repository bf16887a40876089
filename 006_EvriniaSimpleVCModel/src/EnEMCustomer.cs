using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 客户信息
    /// </summary>
    [Serializable]
    public class EnEMCustomer {
    }
}
