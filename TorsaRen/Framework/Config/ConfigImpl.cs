/*
 * Per-user configuration is read and written through a provider. ConfigImpl binds a provider to
 * one user id and forwards each section/key call to it. ConfigBuf wraps any IConfig and remembers
 * the values it has read or written, so repeated reads of a key skip the inner store. ConfigItem
 * carries one stored entry with its user, section, key, value and remark.
 */
using System;
using System.Collections.Generic;

namespace TorsaRen.Framework.Config {
    /// <summary>
    /// 按用户保存的配置的提供者（如服务端）
    /// </summary>
    public interface IConfigProvider {
        string ReadString(string userId, string section, string key, string defValue);

        bool WriteString(string userId, string section, string key, string value, string remark);

        IConfig GetConfig(string userId);
    }

    /// <summary>
    /// 某用户的配置，读写经 IConfigProvider
    /// </summary>
    public class ConfigImpl : ConfigBase {
        public ConfigImpl(IConfigProvider provider, string userId) {
            Provider = provider;
            UserId = userId;
        }

        public IConfigProvider Provider { get; private set; }

        public string UserId { get; private set; }

        public override string ReadString(string section, string key, string defValue) {
            // A null from the provider is treated like a missing key, so the caller gets defValue
            // instead.
            return Provider.ReadString(UserId, section, key, defValue) ?? defValue;
        }

        public override bool WriteString(string section, string key, string value, string remark = null) {
            return Provider.WriteString(UserId, section, key, value, remark);
        }
    }

    /// <summary>
    /// 配置缓存：读过或写过的值不再经内层读取
    /// </summary>
    public class ConfigBuf : ConfigBase {
        /// <summary>
        /// The cache key is the section and key joined by a newline. A null result is cached too,
        /// so a key missing in the inner store is not asked for again.
        /// </summary>
        Dictionary<string, string> buf = new Dictionary<string, string>();

        public ConfigBuf(IConfig inner) {
            Inner = inner;
        }

        public IConfig Inner { get; private set; }

        public override string ReadString(string section, string key, string defValue) {
            string k = section + "\n" + key;
            string v;
            lock (buf) {
                if (!buf.TryGetValue(k, out v)) {
                    // The inner store is read with a null default and the caller's defValue is
                    // applied outside the cache. Caching a default would hand one caller's default
                    // to the next caller.
                    v = Inner.ReadString(section, key, null);
                    buf[k] = v;
                }
            }
            return v ?? defValue;
        }

        public override bool WriteString(string section, string key, string value, string remark = null) {
            // The inner store is written first, and only its result decides the cache entry.
            bool ok = Inner.WriteString(section, key, value, remark);
            lock (buf) {
                if (ok) {
                    buf[section + "\n" + key] = value;
                } else {
                    // After a failed write the cached value is dropped, so the next read asks the
                    // inner store again.
                    buf.Remove(section + "\n" + key);
                }
            }
            return ok;
        }
    }

    /// <summary>
    /// 一条配置
    /// </summary>
    [Serializable]
    public class ConfigItem {
        public string UserId { get; set; }

        public string Section { get; set; }

        public string Key { get; set; }

        public string Value { get; set; }

        public string Remark { get; set; }
    }
}
