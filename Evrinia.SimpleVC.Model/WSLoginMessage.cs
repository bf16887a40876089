/*
 * A serializable login-time message with an update state, text content and a URL string.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 登录时服务端给出的消息（更新提示等）
    /// </summary>
    [Serializable]
    public class WSLoginMessage {
        public UpdateState UpdateState { get; set; }
        public string Content { get; set; }
        public string URL { get; set; }
    }
}
