/*
 * Wraps one EnFileDepict with an update state and error text for display and for the lines
 * WriteUpdateLog writes.
 */
namespace Evrinia.Update {
    /// <summary>
    /// 下载中的文件描述
    /// </summary>
    public class EnFileDepict_View {
        public EnFileDepict_View(EnFileDepict value) {
            Value = value;
        }
        /// <summary>
        /// 客户端文件
        /// </summary>
        internal EnFileDepict Value { get; set; }
        /// <summary>
        /// 操作状态
        /// </summary>
        internal UpdateState State { get; set; }
        public string StateStr {
            get {
                // Each state maps to a fixed Chinese label, and an unlisted value yields null.
                switch (State) {
                    case UpdateState.WillBeDownload: return "需要下载";
                    case UpdateState.WillBeUpdate: return "需更新";
                    case UpdateState.AtDownload: return "下载中...";
                    case UpdateState.DownloadSuccess: return "已下载";
                    case UpdateState.DownloadError: return "下载失败";
                    default: return null;
                }
            }
        }
        /// <summary>
        /// 文件全名
        /// </summary>
        public string FullName { get { return Value.FullName; } }
        /// <summary>
        /// 文件长度
        /// </summary>
        public string Length { get { return Value.Length.ToString("N0"); } }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorInfo { get; set; }
        public override string ToString() {
            // This produces lines such as "已下载 sub\a.dll(0a…) " followed by any error text.
            return StateStr + " " + FullName + "(" + Value.MD5Str + ") " + ErrorInfo;
        }
        public EnFileDepict_View Clone() {
            // MemberwiseClone is shallow: the clone shares the same EnFileDepict as Value, and
            // only State and ErrorInfo can diverge afterwards.
            return this.MemberwiseClone() as EnFileDepict_View;
        }
    }
}
