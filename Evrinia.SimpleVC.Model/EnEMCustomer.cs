/*
 * A serializable record pairing a customer's numeric AutoId with its Name.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 客户信息
    /// </summary>
    [Serializable]
    public class EnEMCustomer {
        public long AutoId { get; set; }
        public string Name { get; set; }
    }
}
