/*
 * Builds integer and boolean settings on top of the two abstract string methods that subclasses
 * implement. Numbers are written and read in the invariant culture, so stored text reads back the
 * same on any locale.
 */
using System;
using System.Globalization;

namespace TorsaRen.Framework.Config {
    /// <summary>
    /// 以字符串读写实现整数与布尔的读写
    /// </summary>
    public abstract class ConfigBase : IConfig {
        public abstract string ReadString(string section, string key, string defValue);

        public abstract bool WriteString(string section, string key, string value, string remark = null);

        public long ReadInt64(string section, string key, long defValue) {
            long v;
            // Passing null as the string default means a missing key fails to parse and returns
            // defValue. "12a" also gives defValue, and "-5" gives -5.
            return long.TryParse(ReadString(section, key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defValue;
        }

        public bool WriteInt64(string section, string key, long value, string remark = null) {
            return WriteString(section, key, value.ToString(CultureInfo.InvariantCulture), remark);
        }

        public bool ReadBoolean(string section, string key, bool defValue) {
            bool v;
            // bool.TryParse accepts "true"/"false" in any case but not "1". WriteBoolean stores
            // "True"/"False", which read back correctly.
            return bool.TryParse(ReadString(section, key, null), out v) ? v : defValue;
        }

        public bool WriteBoolean(string section, string key, bool value, string remark = null) {
            return WriteString(section, key, value.ToString(), remark);
        }
    }
}
