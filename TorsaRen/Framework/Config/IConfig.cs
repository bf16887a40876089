/*
 * Section/key configuration with text, 64-bit integer and boolean reads and writes. Each read
 * takes a default value, and each write returns whether it succeeded and may carry a remark.
 */
using System;

namespace TorsaRen.Framework.Config {
    /// <summary>
    /// 按 节/键 读写的配置
    /// </summary>
    public interface IConfig {
        string ReadString(string section, string key, string defValue);

        bool WriteString(string section, string key, string value, string remark = null);

        long ReadInt64(string section, string key, long defValue);

        bool WriteInt64(string section, string key, long value, string remark = null);

        bool ReadBoolean(string section, string key, bool defValue);

        bool WriteBoolean(string section, string key, bool value, string remark = null);
    }
}
