/*
 * Plain holder for three settable strings with no checks or defaults, so each stays null until
 * assigned.
 */
namespace TorsaRen.PubApp {
    /// <summary>
    /// 客户端程序信息：产品名、版本与更新地址
    /// </summary>
    public class ClientAppInfo {
        public string ProductName { get; set; }

        public string ProductVersion { get; set; }

        public string ProductUpdateUrl { get; set; }
    }
}
