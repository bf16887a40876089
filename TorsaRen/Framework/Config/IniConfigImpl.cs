/*
 * Keeps settings in an ini file. The constructor parses the file into an ordered list of sections
 * and keys, reads look up that list, and every write updates the list and rewrites the whole file.
 * Section and key lookups ignore case, and the file's order is kept when saving. Values are
 * escaped so that line breaks survive, and each key's remark is kept as the comment line just
 * before it. All lookups and saves run under a lock on the section list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TorsaRen.Framework.Config {
    /// <summary>
    /// 保存在 ini 文件中的配置（客户端本地设置）：[节]、键=值，备注写作键前的 ; 注释行。每次写入即存盘
    /// </summary>
    public class IniConfigImpl : ConfigBase {
        /// <summary>
        /// One key's value and the remark written above it.
        /// </summary>
        class Item {
            public string Value;
            public string Remark;
        }

        // 节 -> 键 -> 值，保持文件中的次序
        List<KeyValuePair<string, List<KeyValuePair<string, Item>>>> sections = new List<KeyValuePair<string, List<KeyValuePair<string, Item>>>>();

        public IniConfigImpl(string fileName) {
            FileName = fileName;
            if (!File.Exists(fileName)) {
                return;
            }
            // Key lines before the first section header have no list to go into and are skipped.
            List<KeyValuePair<string, Item>> items = null;
            // The last comment line seen waits here and is attached to the next key. A section
            // header discards it.
            string remark = null;
            foreach (string raw in File.ReadAllLines(fileName, Encoding.UTF8)) {
                string line = raw.Trim();
                if (line.StartsWith(";")) {
                    remark = line.Substring(1).Trim();
                } else if (line.StartsWith("[") && line.EndsWith("]")) {
                    items = GetSection(line.Substring(1, line.Length - 2), true);
                    remark = null;
                } else if (line.IndexOf('=') > 0 && items != null) {
                    int eq = line.IndexOf('=');
                    // The key is trimmed, and the value is everything after the first '=',
                    // unescaped. So '=' may appear in a value but not in a key. Duplicate keys are
                    // all kept, but Find only ever returns the first.
                    items.Add(new KeyValuePair<string, Item>(line.Substring(0, eq).Trim(),
                        new Item() { Value = Unescape(line.Substring(eq + 1)), Remark = remark }));
                    remark = null;
                }
            }
        }

        public string FileName { get; private set; }

        public override string ReadString(string section, string key, string defValue) {
            lock (sections) {
                Item item = Find(section, key);
                return item == null ? defValue : item.Value;
            }
        }

        public override bool WriteString(string section, string key, string value, string remark = null) {
            lock (sections) {
                Item item = Find(section, key);
                if (item == null) {
                    item = new Item();
                    GetSection(section, true).Add(new KeyValuePair<string, Item>(key, item));
                }
                // A null value is stored as empty text, so later reads return an empty string
                // rather than defValue.
                item.Value = value ?? string.Empty;
                // A null remark keeps the remark already stored for the key.
                if (remark != null) {
                    item.Remark = remark;
                }
                // Saving inside the lock keeps the file in step with the list when writes come
                // from several threads.
                Save();
            }
            // Returns true whenever no exception was thrown.
            return true;
        }

        /// <summary>
        /// Returns the first section whose name matches, ignoring case. With create set, an unknown
        /// section is appended at the end, so it is saved after all existing ones.
        /// </summary>
        List<KeyValuePair<string, Item>> GetSection(string section, bool create) {
            foreach (var s in sections) {
                if (string.Equals(s.Key, section, StringComparison.OrdinalIgnoreCase)) {
                    return s.Value;
                }
            }
            if (!create) {
                return null;
            }
            var items = new List<KeyValuePair<string, Item>>();
            sections.Add(new KeyValuePair<string, List<KeyValuePair<string, Item>>>(section, items));
            return items;
        }

        Item Find(string section, string key) {
            var items = GetSection(section, false);
            if (items != null) {
                foreach (var kv in items) {
                    if (string.Equals(kv.Key, key, StringComparison.OrdinalIgnoreCase)) {
                        return kv.Value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the whole file from the list with CRLF line ends. Line breaks in a remark
        /// become spaces so the remark stays one comment line.
        /// </summary>
        void Save() {
            StringBuilder sb = new StringBuilder();
            foreach (var s in sections) {
                sb.Append('[').Append(s.Key).Append("]\r\n");
                foreach (var kv in s.Value) {
                    if (!string.IsNullOrEmpty(kv.Value.Remark)) {
                        sb.Append("; ").Append(kv.Value.Remark.Replace("\r", " ").Replace("\n", " ")).Append("\r\n");
                    }
                    sb.Append(kv.Key).Append('=').Append(Escape(kv.Value.Value)).Append("\r\n");
                }
            }
            File.WriteAllText(FileName, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Backslashes are doubled before CR and LF become \r and \n. In the other order, the
        /// backslash of each new \n would itself be doubled.
        /// </summary>
        static string Escape(string s) {
            return s.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// Reverses Escape: \r and \n become CR and LF, any other escaped character (such as a
        /// second backslash) is kept as itself, and a lone trailing backslash stays. Example: the
        /// characters a, \, \, n read back as "a" plus a backslash plus "n", not as a line break.
        /// </summary>
        static string Unescape(string s) {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++) {
                if (s[i] == '\\' && i + 1 < s.Length) {
                    i++;
                    sb.Append(s[i] == 'r' ? '\r' : s[i] == 'n' ? '\n' : s[i]);
                } else {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }
    }
}
