using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 客户信息的修改申请
    /// </summary>
    [Serializable]
    public class EnEMCustomerInfoModifyRequest {
    }
}
