/*
 * Checks the model value types without any server: VcTime equality and hashing, reads of
 * VcTimeMatrix slots, and how VcSolution walks its enabled times from the solution's active-day
 * and section-size arrays.
 */
using System.Collections.Generic;
using Evrinia.SimpleVC.Model;
using Xunit;

namespace SimpleVC.Tests {
    public class ModelTests {
        [Fact]
        public void VcTimeComparesByValue() {
            var a = new VcTime(2, VcTimeDaysSection.Afternoon, 3);
            // Building a VcTime from Int32Value gives an equal time, so the packed value keeps the
            // day, section and period.
            Assert.True(a == new VcTime(a.Int32Value));
            Assert.True(a != new VcTime(2, VcTimeDaysSection.Afternoon, 4));
            // Comparing with null gives false instead of throwing.
            Assert.False(a == null);
            Assert.Equal(a.GetHashCode(), new VcTime(2, VcTimeDaysSection.Afternoon, 3).GetHashCode());
        }

        [Fact]
        public void VcTimeMatrixReadsUnsetSlotAsDefault() {
            var m = new VcTimeMatrix<IList<int>>();
            m[new VcTime(0, VcTimeDaysSection.Forenoon, 1)] = new List<int> { 7 };
            // A slot that was never set reads as null, and only the set slot is enumerated.
            Assert.Null(m[new VcTime(0, VcTimeDaysSection.Forenoon, 2)]);
            Assert.Equal(7, m[new VcTime(0, VcTimeDaysSection.Forenoon, 1)][0]);
            Assert.Single(m.EachEnabled());
        }

        [Fact]
        public void EachTimeWalksActiveDaysAndSections() {
            // Two active days (0 and 3) with section sizes 2 and 1 give 2 × (2 + 1) = 6 times. The
            // first is day 0, forenoon, period 1, and the last is day 3, afternoon, period 1.
            var sln = new EnVCSolution() { ActiveDayArr = new bool[14], SectionSizeArr = new[] { 0, 2, 0, 1, 0 } };
            sln.ActiveDayArr[0] = sln.ActiveDayArr[3] = true;
            var times = new List<VcTime>(new VcSolution(sln).EachTime());
            Assert.Equal(6, times.Count);
            Assert.Equal(new VcTime(0, VcTimeDaysSection.Forenoon, 1), times[0]);
            Assert.Equal(new VcTime(3, VcTimeDaysSection.Afternoon, 1), times[5]);
        }

        [Fact]
        public void SDWeeksPairsEachDayWithItsSecondWeek() {
            // In SDWeeks mode, active day 1 is paired with day 8 (1 + 7). Period 2 lies beyond the
            // forenoon size of 1, so it is not enabled.
            var sln = new EnVCSolution() { RecycleMode = VcTimeRecycleMode.SDWeeks, ActiveDayArr = new bool[14], SectionSizeArr = new[] { 0, 1, 0, 0, 0 } };
            sln.ActiveDayArr[1] = true;
            var vs = new VcSolution(sln);
            Assert.Equal(new[] { 1, 8 }, new List<VcTime>(vs.EachTime()).ConvertAll(t => t.Day));
            Assert.False(vs.TimeIsEnabled(new VcTime(1, VcTimeDaysSection.Forenoon, 2), false));
        }
    }
}
