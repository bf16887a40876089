/*
 * A serializable pair of one lesson time and the value stored at it.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 一个课时上的值
    /// </summary>
    [Serializable]
    public class VcTimeValue<T> {
        public VcTime Time { get; set; }
        public T Value { get; set; }
    }
}
