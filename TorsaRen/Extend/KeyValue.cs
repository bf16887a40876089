/*
 * Serializable key-value pair whose properties can be changed after construction, with a
 * parameterless constructor alongside the two-argument one.
 */
using System;

namespace TorsaRen.Extend {
    [Serializable]
    public class KeyValue<TKey, TValue> {
        public KeyValue() {
        }

        public KeyValue(TKey key, TValue value) {
            Key = key;
            Value = value;
        }

        public TKey Key { get; set; }

        public TValue Value { get; set; }
    }
}
