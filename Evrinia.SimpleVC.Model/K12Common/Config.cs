using System.Configuration;

namespace Evrinia.SimpleVC.Model.K12Common {
    /// <summary>
    /// 公司网站的设置
    /// </summary>
    public static class Config {
        /// <summary>
        /// 网站地址，取自程序配置 appSettings 的 "WebServerUrl"
        /// </summary>
        public static string WebServerUrl {
            get { return ConfigurationManager.AppSettings["WebServerUrl"]; }
        }
    }
}
