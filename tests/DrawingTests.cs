/*
 * Tests the drawing layer without a server. Recording fake cells and an in-memory
 * IDataProviderBaseData feed ScheduleGrid layout, ViewStyleMng persistence, ViewEntityBuilder cell
 * text, PrintDoc paging and CommonLsnQueryUc filtering. NewBaseData supplies one squad, two
 * teachers and one course with ids 1 to 4, and the lesson fixtures refer to these by number. Pixel
 * expectations in the grid tests follow from the rectangle assigned to Rect and the section sizes
 * set in NewGrid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.Criterion;
using Xunit;

namespace SimpleVC.Tests
{
    public class DrawingTests
    {
        /// <summary>
        /// Keeps whatever ScheduleGrid assigns, so the tests can read back the text, visibility and
        /// bounds of header cells and time cells alike.
        /// </summary>
        class Cell : IScheduleCell, IScheduleBorderCell
        {
            public string Text { get; set; }
            public bool Visible { get; set; }
            public int Left { get; set; }
            public int Top { get; set; }
            public int Height { get; set; }
            public int Width { get; set; }
        }

        class Doc : PrintDoc
        {
            /// <summary>
            /// Exposes the protected OnPrintPage so a page can be requested without a printer; each
            /// call stands for one page event.
            /// </summary>
            public void Page(System.Drawing.Printing.PrintPageEventArgs e) { OnPrintPage(e); }
        }

        /// <summary>
        /// Lookups search the public lists by id or name and return null when nothing matches.
        /// Grades and classrooms are never provided.
        /// </summary>
        class BaseData : IDataProviderBaseData
        {
            public List<EnVCSquad> Squads = new List<EnVCSquad>();
            public List<EnVCTeacher> Teachers = new List<EnVCTeacher>();
            public List<EnVCCourse> Courses = new List<EnVCCourse>();
            public IEnumerable<EnVCGrade> EachGrade() { yield break; }
            public IEnumerable<EnVCSquad> EachSquad() { return Squads; }
            public IList<EnVCCourse> ListCourse() { return Courses; }
            public EnVCGrade TryGetGrade(string name) { return null; }
            public EnVCSquad TryGetSquad(long id) { return Squads.Find(x => x.AutoId == id); }
            public EnVCSquad TryGetSquad(string name) { return Squads.Find(x => x.Name == name); }
            public EnVCCourse TryGetCourse(long id) { return Courses.Find(x => x.AutoId == id); }
            public EnVCCourse TryGetCourse(string name) { return Courses.Find(x => x.Name == name); }
            public EnVCTeacher TryGetTeacher(long id) { return Teachers.Find(x => x.AutoId == id); }
            public EnVCTeacher TryGetTeacher(string name) { return Teachers.Find(x => x.Name == name); }
            public EnVCClassroom TryGetClassroom(long id) { return null; }
            public EnVCClassroom TryGetClassroom(string name) { return null; }
        }

        static BaseData NewBaseData()
        {
            var data = new BaseData();
            data.Squads.Add(new EnVCSquad { AutoId = 1, Name = "高一1班", ShortName = "1班" });
            data.Teachers.Add(new EnVCTeacher { AutoId = 2, Name = "张三" });
            data.Teachers.Add(new EnVCTeacher { AutoId = 3, Name = "李四" });
            data.Courses.Add(new EnVCCourse { AutoId = 4, Name = "语文", ShortName = "语" });
            return data;
        }

        static ScheduleGrid<Cell> NewGrid(VcTimeRecycleMode mode, bool isHorizontal, List<Cell> borders, List<VcTime> times)
        {
            // 5 天，上午 2 节、下午 2 节
            var sln = new EnVCSolution { RecycleMode = mode, SectionSizeArr = new[] { 0, 2, 0, 2, 0 } };
            // The first factory makes header cells and the second makes one cell per time. Each is
            // recorded so the tests can count and inspect what the grid created.
            return new ScheduleGrid<Cell>(new VcSolution(sln), isHorizontal,
                () => { var c = new Cell(); borders.Add(c); return c; },
                t => { times.Add(t); return new Cell(); });
        }

        [Fact]
        public void ScheduleGridLaysOutCellsForASmallSolution()
        {
            var borders = new List<Cell>();
            var times = new List<VcTime>();
            var grid = NewGrid(VcTimeRecycleMode.SingleWeek, false, borders, times);
            grid.Rect = new Rectangle(0, 0, 600, 330);

            // 20 课时格；表头：角 1 + 星期 5 + 节次 4 + 上下午间隔 1
            Assert.Equal(20, times.Count);
            // 11 counts the corner, 5 weekdays, 4 period headers and 1 divider; borders[3] is the
            // third weekday because index 0 is the corner.
            Assert.Equal(11, borders.Count);
            Assert.Equal("星期三", borders[3].Text);
            // Afternoon periods are numbered from 1 again.
            Assert.Equal("下午 1", borders.Find(x => x.Text != null && x.Text.StartsWith("下午")).Text);
            // 6 列各宽 100；行以 3+2*3+1+2*3=16 份分 330，每份 20
            Assert.Equal(new Rectangle(0, 0, 600, 320), grid.Rect);
            var first = grid[new VcTime(0, VcTimeDaysSection.Forenoon, 1)];
            // Column 1 follows the header column, so x = 100. The row starts after the 3 header
            // units, so y = 3 × 20 = 60, and a period of 3 units is 60 high.
            Assert.Equal(new Rectangle(100, 60, 100, 60), new Rectangle(first.Left, first.Top, first.Width, first.Height));
            var last = grid[new VcTime(4, VcTimeDaysSection.Afternoon, 2)];
            // Friday is column 5, so x = 500. The last period starts after 3 + 3 + 3 + 1 + 3 = 13
            // units, so y = 260, and it ends exactly at 320.
            Assert.Equal(new Rectangle(500, 260, 100, 60), new Rectangle(last.Left, last.Top, last.Width, last.Height));
            Assert.True(last.Visible);
        }

        [Fact]
        public void ScheduleGridHorizontalPutsPeriodsInColumns()
        {
            var grid = NewGrid(VcTimeRecycleMode.SingleWeek, true, new List<Cell>(), new List<VcTime>());
            grid.Rect = new Rectangle(0, 0, 320, 600);
            var last = grid[new VcTime(4, VcTimeDaysSection.Afternoon, 2)];
            // The axes swap: 16 period units of 20 run across the 320 width and 6 rows of 100 run
            // down the 600 height, so the last cell is at (260, 500) and measures 60 × 100.
            Assert.Equal(new Rectangle(260, 500, 60, 100), new Rectangle(last.Left, last.Top, last.Width, last.Height));
        }

        [Fact]
        public void ScheduleGridPairsSingleAndDoubleWeekDays()
        {
            var borders = new List<Cell>();
            var times = new List<VcTime>();
            var grid = NewGrid(VcTimeRecycleMode.SDWeeks, false, borders, times);
            grid.Rect = new Rectangle(0, 0, 1100, 320);
            // Splitting single and double weeks doubles the day columns, giving 2 × 20 = 40 time
            // cells.
            Assert.Equal(40, times.Count);
            Assert.Equal("周一(单)", borders[1].Text);
            Assert.Equal("周一(双)", borders[2].Text);
            // 单周格右移 2 像素，所有日格窄 2 像素
            var a = grid[new VcTime(0, VcTimeDaysSection.Forenoon, 1)];
            var b = grid[new VcTime(7, VcTimeDaysSection.Forenoon, 1)];
            // 1100 over 11 columns gives 100 each. Day 0 sits in column 1 at 102; day 7 sits in
            // column 2, under the 周一(双) header, at 200 and is 98 wide.
            Assert.Equal(102, a.Left);
            Assert.Equal(200, b.Left);
            Assert.Equal(98, b.Width);
        }

        [Fact]
        public void ViewStyleIsSavedAndReadBack()
        {
            // GetTempFileName creates an empty file, so the first ViewStyleMng starts from nothing
            // saved; the finally block removes the file.
            string file = Path.GetTempFileName();
            try
            {
                var style = new ViewStyleMng(new IniConfigImpl(file));
                style.UICfg.SectionsOrderIsColumn = true;
                style.PrintCfg.SplitOfAct = ScheduleViewSplit.Comma;
                style.ColorCfg.ClashColor = Color.FromArgb(255, 1, 2, 3);
                style.FontSizeCfg = 12;
                style.SaveScheduleViewCfg();

                var again = new ViewStyleMng(new IniConfigImpl(file));
                Assert.True(again.UICfg.SectionsOrderIsColumn);
                // Setting the UI order leaves the print section's order flag at false.
                Assert.False(again.PrintCfg.SectionsOrderIsColumn);
                Assert.Equal(ScheduleViewSplit.Comma, again.PrintCfg.SplitOfAct);
                Assert.Equal(Color.FromArgb(255, 1, 2, 3).ToArgb(), again.ColorCfg.ClashColor.ToArgb());
                Assert.Equal(12, again.FontSizeCfg);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void CellTextFollowsScheduleKindAndConfig()
        {
            var data = NewBaseData();
            var lesson = new EnVCLesson { Course1Id = 4, Squad1Id = 1, Teacher1Id = 2, Teacher2Id = 3 };
            var acts = new List<ViewLessonAct> { new ViewLessonAct(data, new EnVCLessonActEgn { Lesson = lesson, TimeValue = 11 }) };
            var cfg = new ScheduleViewCfg { Teacher_SquadIsShortName = true, Squad_CourseIsShortName = true };

            // Teacher schedules show the squad's short name (because Teacher_SquadIsShortName is
            // set) and the full course name, joined by the "/" passed in.
            Assert.Equal("1班/语文", ViewEntityBuilder.BuildText(acts, typeof(EnVCTeacher), cfg, "/"));
            // Squad schedules show the short course name, followed by both teachers joined with a
            // comma.
            Assert.Equal("语/张三,李四", ViewEntityBuilder.BuildText(acts, typeof(EnVCSquad), cfg, "/"));
            cfg.Squad_TeacherIsShow = false;
            Assert.Equal("语", ViewEntityBuilder.BuildText(acts, typeof(EnVCSquad), cfg, "/"));
            // With the teacher hidden, a squad cell needs only one text line.
            Assert.Equal(1, ViewEntityBuilder.GetTextLineNum(typeof(EnVCSquad), cfg));

            // 辅导课（特殊课务）可不显示科目；两节以上时以 SplitOfAct 分隔
            lesson.CombinedKind = LessonCombinedKind.Self;
            cfg.SelfStudyCourseIsShow = false;
            cfg.SplitOfAct = ScheduleViewSplit.Semicolon;
            acts.Add(acts[0]);
            // The course of a Self lesson is hidden, so each act shows only the squad; the
            // Semicolon split puts "; " between the two acts.
            Assert.Equal("1班; 1班", ViewEntityBuilder.BuildText(acts, typeof(EnVCTeacher), cfg, "/"));
        }

        [Fact]
        public void PrintDocPrintsOnePagePerSchedule()
        {
            var data = NewBaseData();
            var sln = new VcSolution(new EnVCSolution());
            var schedule = new EntitySchedule<IViewEntity> { Entity = data.Squads[0], Solution = sln, Schedule = new VcTimeMatrix<ViewLesson>() };
            schedule.Schedule[new VcTime(0, VcTimeDaysSection.Forenoon, 1)] = new ViewLesson(data, new EnVCLesson { Course1Id = 4, Squad1Id = 1, Teacher1Id = 2 });
            schedule.HeadTeacherList = new List<VcSquadHeadTch> { new VcSquadHeadTch { Squad = data.Squads[0], Teacher = data.Teachers[0] } };

            var doc = new Doc();
            doc.User = new EnEMUser { CustomerName = "某校", EmployeeName = "管理员" };
            doc.Schedules = new List<EntitySchedule<IViewEntity>> { schedule, schedule };
            doc.Config = new ScheduleViewCfg();
            // 机器上没有打印机，直接把页画到位图上
            var bmp = new Bitmap(850, 1100);
            var page = new System.Drawing.Printing.PrintPageEventArgs(Graphics.FromImage(bmp), new Rectangle(50, 50, 750, 1000),
                new Rectangle(0, 0, 850, 1100), new System.Drawing.Printing.PageSettings());
            doc.Page(page);
            // After the first page HasMorePages is set, because a second schedule remains; after
            // the second page it is cleared.
            Assert.True(page.HasMorePages);
            doc.Page(page);
            Assert.False(page.HasMorePages);
            // A new Bitmap starts transparent, so a black pixel at (50, 110), on the left margin
            // edge, shows the page drew there.
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(50, 110).ToArgb());
        }

        [Fact]
        public void LessonQueryFiltersByTeacherName()
        {
            var data = NewBaseData();
            var lessons = new List<EnVCLesson> {
                new EnVCLesson { AutoId = 1, Course1Id = 4, Squad1Id = 1, Teacher1Id = 2 },
                new EnVCLesson { AutoId = 2, Course1Id = 4, Squad1Id = 1, Teacher1Id = 3 } };
            // The lessons carry only ids, so teacher names for the TeacherNames criterion can come
            // only from BaseDataProvider.
            var uc = new CommonLsnQueryUc { BaseDataProvider = data };

            // 李 matches only the second teacher's name, so only lesson 2 is kept.
            var found = uc.Filtrate(lessons, new WhereList { new WhereNodeString("TeacherNames", "李", true) });
            Assert.Equal(2, Assert.Single(found).AutoId);
            Assert.Equal(2, uc.Filtrate(lessons, new WhereList()).Count);
        }
    }
}
