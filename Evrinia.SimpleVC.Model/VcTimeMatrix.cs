/*
 * Maps lesson times to values in a dictionary keyed by VcTime's value equality. The optional
 * solution affects only the filtering and order of EachEnabled, not storage.
 */
using System;
using System.Collections.Generic;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 按课时存放的值；未设置的课时读出 default(T)
    /// </summary>
    [Serializable]
    public class VcTimeMatrix<T> {
        private readonly Dictionary<VcTime, T> values = new Dictionary<VcTime, T>();
        private readonly VcSolution solution;

        public VcTimeMatrix() {
        }
        public VcTimeMatrix(VcSolution solution) {
            this.solution = solution;
        }

        public T this[VcTime time] {
            get {
                T v;
                // A missing time reads as default(T), which is null for list types, and no entry
                // is added; a null time throws from the dictionary.
                return values.TryGetValue(time, out v) ? v : default(T);
            }
            set { values[time] = value; }
        }

        /// <summary>
        /// 遍历已设置的课时（有方案时只含方案内的课时，按方案的课时顺序）
        /// </summary>
        public IEnumerable<VcTimeValue<T>> EachEnabled() {
            if (solution == null) {
                foreach (var kv in values)
                    yield return new VcTimeValue<T>() { Time = kv.Key, Value = kv.Value };
                yield break;
            }
            T v;
            // With a solution, stored times outside it are skipped and output follows EachTime
            // order; without a solution, dictionary order is used.
            foreach (VcTime time in solution.EachTime())
                if (values.TryGetValue(time, out v))
                    yield return new VcTimeValue<T>() { Time = time, Value = v };
        }
    }
}
