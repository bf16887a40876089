/*
 * A serializable online-user record, with a static property that produces the administrator entry
 * whose AutoId is 0.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 在线用户
    /// </summary>
    [Serializable]
    public class EnOnlineUser {
        public long AutoId { get; set; }
        public long CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string EmployeeName { get; set; }
        public bool IsAdmin { get; set; }

        /// <summary>
        /// 系统管理员（用户 Id 为 0）
        /// </summary>
        public static EnOnlineUser TSAdmin {
            // A new instance is built on each read, so a caller may change the result without
            // affecting later reads.
            get { return new EnOnlineUser() { AutoId = 0, IsAdmin = true, EmployeeName = "管理员" }; }
        }
    }
}
