/*
 * Builds support-page addresses from the configured web server address.
 */
using System;

namespace Evrinia.SimpleVC.Model.K12Common {
    /// <summary>
    /// 产品支持
    /// </summary>
    public static class ProductSupport {
        /// <summary>
        /// 网站上某产品的支持页地址
        /// </summary>
        public static string GetSupportUrl(string product, string page) {
            // Trailing slashes on the base are trimmed and both parts are escaped, so "a b"
            // becomes "a%20b".
            return Config.WebServerUrl.TrimEnd('/') + "/" + Uri.EscapeDataString(product) + "/" + Uri.EscapeDataString(page);
        }
    }
}
