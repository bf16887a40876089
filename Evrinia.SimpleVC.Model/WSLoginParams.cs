/*
 * A serializable login parameter set that holds only the login kind.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 登录参数
    /// </summary>
    [Serializable]
    public class WSLoginParams {
        public LoginKind LoginKind { get; set; }
    }
}
