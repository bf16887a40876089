/*
 * A serializable request carrying a customer name and an employee name, both as plain strings.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 客户信息的修改申请
    /// </summary>
    [Serializable]
    public class EnEMCustomerInfoModifyRequest {
        public string CustomerName { get; set; }
        public string EmployeeName { get; set; }
    }
}
