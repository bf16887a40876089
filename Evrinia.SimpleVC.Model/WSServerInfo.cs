/*
 * Server information: a version string plus name=value parameters, which are read through
 * GetParaValue.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 服务端信息
    /// </summary>
    [Serializable]
    public class WSServerInfo {
        public string ServiceVersion { get; set; }
        /// <summary>
        /// 参数，每项为 "名称=值"
        /// </summary>
        public string[] Paras { get; set; }

        /// <summary>
        /// 读取参数值，没有时返回 null
        /// </summary>
        public string GetParaValue(string name) {
            if (Paras == null) return null;
            foreach (string item in Paras) {
                int i = item.IndexOf('=');
                // Splits at the first '=' and matches the name exactly, with case counting:
                // "mode=a=b" gives "a=b" for mode. Items that start with '=' or have no '=' are
                // skipped, and the first match wins.
                if (i > 0 && item.Substring(0, i) == name) return item.Substring(i + 1);
            }
            return null;
        }
    }
}
