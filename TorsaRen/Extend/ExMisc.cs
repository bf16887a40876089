/*
 * Small helpers: design-time detection, a date-time format string, debugger state and exception
 * text, fixed-width hex encoding of integers, and a plain Dictionary subclass.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;

namespace TorsaRen.Extend {
    public static class Ex {
        /// <summary>
        /// 是否在设计器中运行
        /// </summary>
        public static bool DesignMode {
            // LicenseManager reports design time even inside constructors, where a component's own
            // DesignMode is not yet set.
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }
    }

    public static class ExDateTime {
        public const string FormatStr_DateTime = "yyyy-MM-dd HH:mm:ss";
    }

    public static class ExDbg {
        public static bool IsAttached {
            get { return Debugger.IsAttached; }
        }

        /// <summary>
        /// 异常及其内部异常的类型、信息和堆栈
        /// </summary>
        public static string GetExceptionInfo(Exception e) {
            // Exception.ToString includes the type, message, stack trace and inner exceptions.
            // Null gives an empty string.
            return e == null ? string.Empty : e.ToString();
        }
    }

    /// <summary>
    /// 定长(8位)十六进制整数串
    /// </summary>
    public static class ExConvertHex {
        const int Length = 8;

        public static string GetHexStr(int value) {
            // Always 8 uppercase hex digits. Negative numbers appear in two's complement, so -1
            // gives "FFFFFFFF".
            return value.ToString("X8");
        }

        /// <summary>
        /// 从 s 的开头截取一个整数，失败时返回 defValue 且 s 不变
        /// </summary>
        public static int TryCutInt32(ref string s, int defValue) {
            int value;
            // HexNumber parsing reads "FFFFFFFF" back as -1, so values round-trip with GetHexStr.
            // Example: "0000001Aabc" returns 26 and leaves s as "abc". Input shorter than 8
            // characters returns the default.
            if (s == null || s.Length < Length
                || !int.TryParse(s.Substring(0, Length), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value)) {
                return defValue;
            }
            s = s.Substring(Length);
            return value;
        }
    }

    public class ListDictionary<TKey, TValue> : System.Collections.Generic.Dictionary<TKey, TValue> {
    }
}
