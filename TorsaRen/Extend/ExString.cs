using System;

namespace TorsaRen.Extend {
    /// <summary>
    /// 字符串扩展
    /// </summary>
    public static class ExString {
        /// <summary>
        /// 去两端空白，null 仍返回 null
        /// </summary>
        public static string SafeTrim(this string s) {
            return s == null ? null : s.Trim();
        }

        public static string SafeToUpper(this string s) {
            return s == null ? null : s.ToUpper();
        }

        public static string SafeToLower(this string s) {
            return s == null ? null : s.ToLower();
        }

        /// <summary>
        /// 左侧以 fill 补足到 length 位
        /// </summary>
        public static string ToUniform_LFill(this string s, int length, char fill) {
            return (s ?? string.Empty).PadLeft(length, fill);
        }

        /// <summary>
        /// 目录或 url 路径统一以 / 结尾
        /// </summary>
        public static string FormatPath(this string s) {
            s = s.SafeTrim() ?? string.Empty;
            return s.EndsWith("/") ? s : s + "/";
        }

        /// <summary>
        /// 服务 url 所在的目录（含结尾的 /）
        /// </summary>
        public static string GetServicePath(this string url) {
            if (string.IsNullOrEmpty(url)) {
                return url;
            }
            return url.Substring(0, url.LastIndexOf('/') + 1);
        }

        /// <summary>
        /// WebService 传回的换行(\n)转为 Windows 换行(\r\n)
        /// </summary>
        public static string WSStringToWinString(string s) {
            if (s == null) {
                return null;
            }
            return s.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
    }
}
