using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 登录结果：User 为 null 表示失败；Message 可为 null
    /// </summary>
    [Serializable]
    public class WSLoginResult {
        public EnEMUser User { get; set; }
        public WSLoginMessage Message { get; set; }
    }
}
