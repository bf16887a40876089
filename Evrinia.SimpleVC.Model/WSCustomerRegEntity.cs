/*
 * A serializable registration request with the new customer's name and a login id and password.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 新客户注册信息
    /// </summary>
    [Serializable]
    public class WSCustomerRegEntity {
        public string CustomerName { get; set; }
        public string LoginId { get; set; }
        public string Password { get; set; }
    }
}
