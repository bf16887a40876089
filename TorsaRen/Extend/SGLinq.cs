/*
 * Reimplements common LINQ operators without System.Linq. Where, Select and Union are lazy
 * iterators that do their work only when enumerated, and again on each enumeration. The other
 * operators run when called. Unlike LINQ, OrderBy returns an already built list, ToDictionary
 * keeps the first item for a duplicate key instead of throwing, and a non-generic FirstOrDefault
 * covers plain IEnumerable.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace TorsaRen.Extend {
    /// <summary>
    /// 不依赖 System.Linq 的集合查询（可作扩展方法，也可静态调用）
    /// </summary>
    public static class SGLinq {
        public static bool Any<T>(this IEnumerable<T> src, Func<T, bool> predicate) {
            foreach (T item in src) {
                if (predicate(item)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The predicate runs during enumeration, so changes made to src before enumerating are
        /// seen.
        /// </summary>
        public static IEnumerable<T> Where<T>(this IEnumerable<T> src, Func<T, bool> predicate) {
            foreach (T item in src) {
                if (predicate(item)) {
                    yield return item;
                }
            }
        }

        public static IEnumerable<TR> Select<T, TR>(this IEnumerable<T> src, Func<T, TR> selector) {
            foreach (T item in src) {
                yield return selector(item);
            }
        }

        public static T First<T>(this IEnumerable<T> src, Func<T, bool> predicate) {
            foreach (T item in src) {
                if (predicate(item)) {
                    return item;
                }
            }
            // Thrown when nothing matches, including when src is empty.
            throw new InvalidOperationException("没有满足条件的元素");
        }

        public static T FirstOrDefault<T>(this IEnumerable<T> src, Func<T, bool> predicate) {
            foreach (T item in src) {
                if (predicate(item)) {
                    return item;
                }
            }
            // default(T) is null or zero, which cannot be told apart from a matching item equal to
            // that value.
            return default(T);
        }

        public static object FirstOrDefault(this IEnumerable src, Func<object, bool> predicate) {
            foreach (object item in src) {
                if (predicate(item)) {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 稳定排序
        /// </summary>
        public static IEnumerable<T> OrderBy<T, TK>(this IEnumerable<T> src, Func<T, TK> key) {
            // Sorts positions instead of items, so equal keys can be ordered by their original
            // index. The key function is called on each comparison, not once per item.
            List<T> list = new List<T>(src);
            List<int> idx = new List<int>();
            for (int i = 0; i < list.Count; i++) {
                idx.Add(i);
            }
            Comparer<TK> cmp = Comparer<TK>.Default;
            idx.Sort((a, b) => {
                int c = cmp.Compare(key(list[a]), key(list[b]));
                // Ties fall back to the original index, which makes the unstable List.Sort stable.
                // Example: items a, b, c with keys 2, 1, 2 come out as b, a, c.
                return c != 0 ? c : a.CompareTo(b);
            });
            List<T> re = new List<T>(list.Count);
            foreach (int i in idx) {
                re.Add(list[i]);
            }
            return re;
        }

        public static List<T> ToList<T>(this IEnumerable<T> src) {
            return new List<T>(src);
        }

        /// <summary>
        /// Duplicates within first are dropped too: [1, 1, 2] united with [2, 3] yields 1, 2, 3.
        /// Items are tracked in a HashSet20, so a null item throws.
        /// </summary>
        public static IEnumerable<T> Union<T>(this IEnumerable<T> first, IEnumerable<T> second) {
            HashSet20<T> set = new HashSet20<T>();
            foreach (T item in first) {
                if (set.Add(item)) {
                    yield return item;
                }
            }
            foreach (T item in second) {
                if (set.Add(item)) {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// 键重复时保留第一个
        /// </summary>
        public static Dictionary<TKey, T> ToDictionary<TKey, T>(this IEnumerable<T> src, Func<T, TKey> key) {
            Dictionary<TKey, T> dict = new Dictionary<TKey, T>();
            foreach (T item in src) {
                TKey k = key(item);
                // Example: keys x, x, y keep the first x item and the y item. A null key throws
                // from Dictionary.
                if (!dict.ContainsKey(k)) {
                    dict.Add(k, item);
                }
            }
            return dict;
        }

        public static HashSet20<TK> ToHashSet<T, TK>(this IEnumerable<T> src, Func<T, TK> key) {
            HashSet20<TK> set = new HashSet20<TK>();
            foreach (T item in src) {
                // Items with equal keys collapse to one entry.
                set.Add(key(item));
            }
            return set;
        }

        public static int IndexOf<T>(this IList<T> src, Func<T, bool> predicate) {
            for (int i = 0; i < src.Count; i++) {
                if (predicate(src[i])) {
                    return i;
                }
            }
            // Returns -1 when no element matches, including for an empty list.
            return -1;
        }

        public static void Append<T>(this IList<T> src, IList<T> values) {
            foreach (T item in values) {
                src.Add(item);
            }
        }
    }
}
