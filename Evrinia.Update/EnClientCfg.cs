using System;

namespace Evrinia.Update {
    /// <summary>
    /// Read from UpdateClient.cfg by XmlDeserialize; property names become the XML element names.
    /// </summary>
    [Serializable()]
    public class EnClientCfg {
        /// <summary>
        /// 要启动的主程序名称
        /// </summary>
        public string MainProgramName { get; set; }
        /// <summary>
        /// 要访问的服务器地址
        /// </summary>
        public string Url { get; set; }
    }
}
