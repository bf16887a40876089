/*
 * Pairs a result value with a text. ToString returns Text, so list controls bound without a
 * DisplayMember show the text.
 */
using System;

namespace TorsaRen.Extend {
    /// <summary>
    /// 带说明的结果：Key 为结果（失败时 null 或 false），Text 为说明
    /// </summary>
    [Serializable]
    public class KeyText<T> {
        public KeyText() {
        }

        public KeyText(T key) {
            Key = key;
        }

        public KeyText(T key, string text) {
            Key = key;
            Text = text;
        }

        public T Key { get; set; }

        public string Text { get; set; }

        public override string ToString() {
            return Text;
        }
    }
}
