/*
 * A serializable logged-in user: its id, the owning customer's id and name, the employee name, the
 * admin flag and the customer's CustomerState.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 登录用户
    /// </summary>
    [Serializable]
    public class EnEMUser {
        public long AutoId { get; set; }
        public long CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string EmployeeName { get; set; }
        public bool IsAdmin { get; set; }
        public CustomerState CustomerState { get; set; }
    }
}
