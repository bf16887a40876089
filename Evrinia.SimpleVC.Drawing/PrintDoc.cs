/*
 * Prints one entity schedule per page and can render the same pages to bitmaps for preview without
 * a print controller. A single shared instance holds the inputs between calls; OnBeginPrint resets
 * the page counter, and each OnPrintPage draws the next schedule and reports whether more remain.
 * DrawSchedule places a title, a head-teacher line, a grid of boxed cells and a printer footer
 * inside the margin rectangle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.Drawing {
    /// <summary>
    /// 课表打印文档（单例）：每页打印 Schedules 中的一个课表，含标题、班主任、课表格与打印人
    /// </summary>
    public class PrintDoc : PrintDocument {
        /// <summary>
        /// Created lazily and kept for the process, so properties set by one caller stay set for
        /// the next.
        /// </summary>
        static PrintDoc instance;

        public static PrintDoc GetInstance() {
            if (instance == null) instance = new PrintDoc();
            return instance;
        }

        /// <summary>
        /// 打印人
        /// </summary>
        public EnEMUser User { get; set; }
        public IDataProviderBaseData BaseDataProvider { get; set; }
        public List<EntitySchedule<IViewEntity>> Schedules { get; set; }
        /// <summary>
        /// 打印设置（DrawComm.ViewStyle.AllLikeUICfg 时用 UICfg）
        /// </summary>
        public ScheduleViewCfg Config { get; set; }

        /// <summary>
        /// Survives between print jobs on the shared instance, which is why OnBeginPrint sets it
        /// back to zero.
        /// </summary>
        int pageIndex;

        protected override void OnBeginPrint(PrintEventArgs e) {
            base.OnBeginPrint(e);
            pageIndex = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e) {
            base.OnPrintPage(e);
            if (Schedules != null && pageIndex < Schedules.Count)
                DrawSchedule(e.Graphics, e.MarginBounds, Schedules[pageIndex++]);
            // Evaluated after the increment: with 3 schedules, pages draw indexes 0, 1 and 2, and
            // after the third pageIndex is 3 so HasMorePages turns false.
            e.HasMorePages = Schedules != null && pageIndex < Schedules.Count;
        }

        /// <summary>
        /// 不经打印控制器画出各页（预览用：Mono 在没有打印机时不能生成 PrintPreviewDialog 的页面）。
        /// 有打印机时按页面设置，否则为 A4 纸（1/100 英寸），四边留 1 英寸
        /// </summary>
        public List<Bitmap> DrawPages() {
            // Defaults are A4 in hundredths of an inch, 827 by 1169, with 100 on each side:
            // 827-200 gives 627 wide and 1169-200 gives 969 high.
            Rectangle paper = new Rectangle(0, 0, 827, 1169), margin = new Rectangle(100, 100, 627, 969);
            if (PrinterSettings.IsValid) {
                paper = DefaultPageSettings.Bounds;
                Margins m = DefaultPageSettings.Margins;
                margin = new Rectangle(m.Left, m.Top, paper.Width - m.Left - m.Right, paper.Height - m.Top - m.Bottom);
            }
            var pages = new List<Bitmap>();
            PrintPageEventArgs e;
            OnBeginPrint(new PrintEventArgs());
            // OnBeginPrint above reset pageIndex; the do-while then always yields at least one
            // bitmap, so a null or empty Schedules gives one blank white page.
            do {
                var page = new Bitmap(paper.Width, paper.Height);
                using (Graphics g = Graphics.FromImage(page)) {
                    g.Clear(Color.White);
                    e = new PrintPageEventArgs(g, margin, paper, new PageSettings());
                    OnPrintPage(e);
                }
                pages.Add(page);
            } while (e.HasMorePages);
            return pages;
        }

        /// <summary>
        /// 在矩形内画一个课表
        /// </summary>
        private void DrawSchedule(Graphics g, Rectangle bounds, EntitySchedule<IViewEntity> schedule) {
            // Config falls back to defaults, then the global view style may swap in its UI
            // settings when all outputs follow the UI.
            ScheduleViewCfg cfg = Config ?? new ScheduleViewCfg();
            if (DrawComm.ViewStyle != null) cfg = DrawComm.ViewStyle.GetCfg(cfg);
            // The source entity's runtime type picks which parts each cell shows and how many
            // lines the font must fit.
            Type type = schedule.Entity.SourceEntity.GetType();
            var format = DrawComm.PrintTextFormat;

            using (var titleFont = new Font("宋体", 16f, FontStyle.Bold))
            using (var font = new Font("宋体", 9f)) {
                g.DrawString(schedule.Entity.Name + "课表", titleFont, Brushes.Black, new Rectangle(bounds.X, bounds.Y, bounds.Width, 40), format);
                var heads = new List<string>();
                if (schedule.HeadTeacherList != null)
                    foreach (VcSquadHeadTch sht in schedule.HeadTeacherList)
                        heads.Add(schedule.Entity.SourceEntity is EnVCTeacher ? sht.Squad.Name : sht.Teacher.Name);
                if (heads.Count > 0)
                    g.DrawString((schedule.Entity.SourceEntity is EnVCTeacher ? "所带班级：" : "班主任：") + string.Join(",", heads.ToArray()),
                        font, Brushes.Black, bounds.X, bounds.Y + 42);
                if (User != null)
                    g.DrawString("打印：" + User.CustomerName + " " + User.EmployeeName + "  " + DateTime.Now.ToString("yyyy-MM-dd"),
                        font, Brushes.Black, bounds.X, bounds.Bottom - 16);

                // Border cells are added as the grid creates them through newBorder, data cells as
                // they are visited below, so one loop draws both.
                var cells = new List<PrintCell>();
                dlgNewBorderCell newBorder = () => { var c = new PrintCell(); cells.Add(c); return c; };
                using (var grid = new ScheduleGrid<PrintCell>(schedule.Solution, cfg.SectionsOrderIsColumn, newBorder,
                    t => new PrintCell() { Time = t })) {
                    // The title takes 40 units, the head line sits at +42 and the grid starts at
                    // +60, 80 shorter than the margin; with the default A4 margin it spans y 160
                    // to 1049, above the footer at 1053.
                    grid.Rect = new Rectangle(bounds.X, bounds.Y + 60, bounds.Width, bounds.Height - 80);
                    foreach (PrintCell cell in grid.EachCell()) {
                        ViewLesson lesson = schedule.Schedule == null ? null : schedule.Schedule[cell.Time];
                        cell.Text = lesson == null ? null : ViewEntityBuilder.BuildText(lesson, type, cfg, ViewEntityBuilder.SplitText(cfg.SplitOfProperty));
                        cells.Add(cell);
                    }
                    foreach (PrintCell cell in cells) {
                        var rect = new Rectangle(cell.Left, cell.Top, cell.Width, cell.Height);
                        g.DrawRectangle(Pens.Black, rect);
                        if (!string.IsNullOrEmpty(cell.Text))
                            using (var cellFont = new Font("宋体", Math.Min(10f, DrawComm.SuitFontSize(cell.Height, ViewEntityBuilder.GetTextLineNum(type, cfg)))))
                                g.DrawString(cell.Text, cellFont, Brushes.Black, rect, format);
                    }
                }
            }
        }

        /// <summary>
        /// 打印用的格子，只记位置和文字
        /// </summary>
        private class PrintCell : IScheduleCell, IScheduleBorderCell {
            public VcTime Time { get; set; }
            public string Text { get; set; }
            public bool Visible { get; set; }
            public int Left { get; set; }
            public int Top { get; set; }
            public int Height { get; set; }
            public int Width { get; set; }
        }
    }
}
