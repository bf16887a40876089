/*
 * A set of distinct values, kept as the keys of a Dictionary whose bool values carry nothing. It
 * has no removal. Enumeration follows the dictionary's key order, and null items throw as
 * Dictionary keys.
 */
using System;
using System.Collections.Generic;

namespace TorsaRen.Extend {
    /// <summary>
    /// .NET 2.0 下的 HashSet
    /// </summary>
    [Serializable]
    public class HashSet20<T> : IEnumerable<T> {
        Dictionary<T, bool> items = new Dictionary<T, bool>();

        public HashSet20() {
        }

        /// <summary>
        /// Duplicates in the input collapse: {1, 1, 2} gives Count 2.
        /// </summary>
        public HashSet20(IEnumerable<T> values) {
            foreach (T v in values) {
                Add(v);
            }
        }

        /// <summary>
        /// Returns false and leaves the set unchanged when the item is already present.
        /// SGLinq.Union relies on this.
        /// </summary>
        public bool Add(T item) {
            if (items.ContainsKey(item)) {
                return false;
            }
            items.Add(item, true);
            return true;
        }

        public bool Contains(T item) {
            return items.ContainsKey(item);
        }

        public int Count {
            get { return items.Count; }
        }

        public IEnumerator<T> GetEnumerator() {
            return items.Keys.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
