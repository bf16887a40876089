using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 外部服务的入口（不可用时 IsEnabled 为 false，ErrorInfo 为原因）
    /// </summary>
    [Serializable]
    public class EnService {
        public bool IsEnabled { get; set; }
        public string Url { get; set; }
        public string ErrorInfo { get; set; }
    }
}
