/*
 * A lesson time made of a day, a section and an order within the section, with an integer encoding
 * that round-trips through the int constructor. Equality, hashing and both operators all go
 * through Int32Value, so two instances with the same parts behave as the same dictionary key.
 * DayToText and ToString turn a day and a recycle mode into a label.
 */
using System;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 课时（天、段、节），按值比较
    /// </summary>
    [Serializable]
    public class VcTime {
        private static readonly string[] DayNames = { "一", "二", "三", "四", "五", "六", "日" };

        public VcTime(int day, VcTimeDaysSection section, int sectionsOrder) {
            Day = day;
            Section = section;
            SectionsOrder = sectionsOrder;
        }
        /// <summary>
        /// 由 Int32Value 还原
        /// </summary>
        public VcTime(int int32Value)
            : this(int32Value / 100, (VcTimeDaysSection)(int32Value / 10 % 10), int32Value % 10) {
        }

        /// <summary>
        /// 天：0..6 第一周（周一起），7..13 第二周
        /// </summary>
        public int Day { get; private set; }
        public VcTimeDaysSection Section { get; private set; }
        /// <summary>
        /// 段内的节次，从 1 开始
        /// </summary>
        public int SectionsOrder { get; private set; }
        /// <summary>
        /// 整数形式：天*100 + 段*10 + 节次（有效课时都大于 0）
        /// </summary>
        public int Int32Value {
            // Example: day 2, section 3, order 4 gives 234, and the int constructor reads it back
            // as 234/100=2, 234/10%10=3 and 234%10=4. The round trip holds only while the section
            // and the order each stay between 0 and 9.
            get { return Day * 100 + (int)Section * 10 + SectionsOrder; }
        }

        /// <summary>
        /// 天的显示文字
        /// </summary>
        public static string DayToText(int day, VcTimeRecycleMode mode) {
            // day % 7 picks the weekday name, so day 9 gets the same name as day 2. The mode then
            // decides the week label: DoubleWeeks puts the week first, SDWeeks appends single or
            // double, and any other mode gives only the weekday.
            string name = DayNames[day % 7];
            switch (mode) {
                case VcTimeRecycleMode.DoubleWeeks:
                    return (day < 7 ? "第一周" : "第二周") + name;
                case VcTimeRecycleMode.SDWeeks:
                    return "周" + name + (day < 7 ? "(单)" : "(双)");
                default:
                    return "星期" + name;
            }
        }

        public override string ToString() {
            // The mode is chosen from the day alone, so days 7 to 13 always get the two-week
            // label, even in SDWeeks solutions.
            return DayToText(Day, Day < 7 ? VcTimeRecycleMode.SingleWeek : VcTimeRecycleMode.DoubleWeeks)
                + Section.GetDescription() + "第" + SectionsOrder + "节";
        }
        public override bool Equals(object obj) {
            VcTime t = obj as VcTime;
            return t != null && t.Int32Value == Int32Value;
        }
        public override int GetHashCode() {
            return Int32Value;
        }
        public static bool operator ==(VcTime a, VcTime b) {
            // The left side is tested for null by reference so that the operator does not call
            // itself; two nulls compare equal.
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }
        public static bool operator !=(VcTime a, VcTime b) {
            return !(a == b);
        }
    }
}
