/*
 * Converts loosely typed values, including DBNull from data readers, to numbers, dates and
 * booleans, returning a caller-supplied default instead of throwing.
 */
using System;

namespace TorsaRen.Extend {
    /// <summary>
    /// 转换失败时返回缺省值
    /// </summary>
    public static class ExConvert {
        /// <summary>
        /// Null, DBNull and whitespace-only strings return defValue. Otherwise Convert does the
        /// work, and any exception it throws also yields defValue. Examples: "12" gives 12, "abc"
        /// gives the default through FormatException, and "3000000000" gives the default through
        /// OverflowException. A double rounds to nearest even, so 2.5 gives 2.
        /// </summary>
        public static int TryToInt32(this object value, int defValue) {
            try {
                return IsEmpty(value) ? defValue : Convert.ToInt32(value);
            } catch {
                return defValue;
            }
        }

        public static long TryToInt64(this object value, long defValue) {
            try {
                return IsEmpty(value) ? defValue : Convert.ToInt64(value);
            } catch {
                return defValue;
            }
        }

        public static float TryToSingle(this object value, float defValue) {
            try {
                return IsEmpty(value) ? defValue : Convert.ToSingle(value);
            } catch {
                return defValue;
            }
        }

        public static double TryToDouble(this object value, double defValue) {
            try {
                return IsEmpty(value) ? defValue : Convert.ToDouble(value);
            } catch {
                return defValue;
            }
        }

        public static decimal TryToDecimal(this object value, decimal defValue) {
            try {
                return IsEmpty(value) ? defValue : Convert.ToDecimal(value);
            } catch {
                return defValue;
            }
        }

        /// <summary>
        /// Strings are parsed by Convert with the current culture, so the accepted date formats
        /// depend on the machine's locale.
        /// </summary>
        public static DateTime TryToDateTime(this object value, DateTime defValue) {
            try {
                return IsEmpty(value) ? defValue : Convert.ToDateTime(value);
            } catch {
                return defValue;
            }
        }

        /// <summary>
        /// Convert.ToBoolean accepts "true"/"false" in any case and treats nonzero numbers as true.
        /// "yes" fails and returns defValue.
        /// </summary>
        public static bool TryToBoolean(this object value, bool defValue) {
            try {
                return IsEmpty(value) ? defValue : Convert.ToBoolean(value);
            } catch {
                return defValue;
            }
        }

        /// <summary>
        /// A whitespace-only string counts as empty, so " " gives the default rather than a
        /// FormatException.
        /// </summary>
        static bool IsEmpty(object value) {
            return value == null || value is DBNull || (value is string && ((string)value).Trim().Length == 0);
        }
    }
}
