/*
 * Builds a schedule grid from a VcSolution and lays it out. The grid has one content cell per time
 * slot, framed by day headers on one axis and section headers on the other. The constructor keeps
 * a clone of the solution and the two cell factories, then calls CreateMattes. CreateMattes fills
 * CellMatrix and records each header's position and span in abstract grid units. Setting Rect
 * turns those units into pixels: SetRect_Vertical is used when days run across as columns,
 * SetRect_Horizontal when days run down as rows, and each content cell is placed from the day
 * header and section header that match its time. EachCell and EachBorderCell feed the visibility
 * passes, and Dispose disposes the cells that implement IDisposable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using TorsaRen.Extend;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.Drawing
{

    /// <summary>
    /// 分数表。<typeparam name="Cell">必须继承IScheduleCell</typeparam>
    /// </summary>
    public class ScheduleGrid<Cell> : IDisposable
        where Cell : class ,IScheduleCell
    {
        /// <summary>
        /// 放大倍数。为了保证分格仍框在整个矩形内，防止边框重复的情况，将框卡的右下角位置裁掉3
        /// </summary>
        protected const int cRate = 3;
        /// <summary>
        /// 日求解对象
        /// </summary>
        protected VcSolution Solution = null;

        /// <summary>
        /// 星期表头（横竖都是）
        /// </summary>
        protected BorderCellDirect[] DayOfWeekBorder = new BorderCellDirect[15];
        /// <summary>
        /// 星期表头的分格数
        /// </summary>
        protected int DayOfWeekCellCount = 0;

        /// <summary>
        /// 节表头（横竖都是）
        /// </summary>
        protected BorderCellDirect[,] SectionBorder = new BorderCellDirect[5, 7];
        /// <summary>
        /// 节表头的分格数
        /// </summary>
        protected int SectionCellCount = 0;
        /// <summary>
        /// 内容分格散列
        /// </summary>
        protected VcTimeMatrix<IScheduleCell> CellMatrix { get; set; }

        /// <summary>
        /// 构造并创建新对象
        /// </summary>
        public ScheduleGrid(VcSolution solution, bool isHorizontal, dlgNewBorderCell getNewBorderCell, dlgNewScheduleCell getNewCell)
        {
            // The grid reads and lays out the result of solution.Clone() rather than the passed
            // object, so every later EachTime, RecycleMode, ActiveDayArr and SectionSizeArr lookup
            // goes to that clone.
            Solution = solution.Clone();
            this.IsHorizontal = isHorizontal;
            // Both factories must be assigned before CreateMattes runs, since it calls them for
            // every content cell and every header.
            GetNewBorderCell = getNewBorderCell;
            GetNewCell = getNewCell;

            CreateMattes();
        }

        /// <summary>
        /// 获取新的边界格
        /// </summary>
        protected dlgNewBorderCell GetNewBorderCell { get; private set; }
        /// <summary>
        /// 获取新的内容格
        /// </summary>
        protected dlgNewScheduleCell GetNewCell { get; private set; }
        /// <summary>
        /// 生成分格
        /// </summary>
        protected void CreateMattes()
        {
            //创建每个分数分格
            CellMatrix = new VcTimeMatrix<IScheduleCell>(this.Solution);
            // Each content cell is keyed by its VcTime in CellMatrix; the indexer, EachCell, both
            // layout methods and Dispose find it again through the times from Solution.EachTime.
            IScheduleCell newCell;
            foreach (VcTime time in Solution.EachTime())
            {
                newCell = GetNewCell(time);
                // A null from the factory also fails this test, because is returns false for null,
                // so after this loop each stored cell can be cast back to Cell by the indexer.
                if (!(newCell is Cell))
                    throw new Exception("创建的Cell必须是类型：" + typeof(Cell).Name);

                CellMatrix[time] = newCell;

            }// end for();

            //创建表头，横向竖向都是天和节
            int clm = 0;

            //初始化左上角表头
            SectionCellCount = cRate;
            // The corner header occupies column 0 and rows 0 to cRate-1, which is why
            // DayOfWeekCellCount starts at 1 and SectionCellCount starts at cRate; day headers
            // then take columns from 1, and section rows start below the corner.
            BorderCellDirect firstHeadCell = new BorderCellDirect();
            firstHeadCell.Border = GetNewBorderCell();
            firstHeadCell.Clm = clm;
            firstHeadCell.Row = 0;
            firstHeadCell.Wdh = 1;
            firstHeadCell.Hgh = cRate;
            // Day -1 marks the corner, so it matches no day; in SDWeeks mode it is still below 7,
            // so the layout methods give it the same 2-pixel shift as an A-week header.
            firstHeadCell.Day = -1;
            DayOfWeekBorder[0] = firstHeadCell;
            DayOfWeekCellCount = 1;

            //初始化星期表头
            if (Solution.RecycleMode == VcTimeRecycleMode.SDWeeks)
            {
                // In SDWeeks mode only the first 7 day flags are read. Each active day i adds two
                // adjacent columns, i for the A week and i+7 for the B week, so DayOfWeekCellCount
                // grows by 2.
                for (int i = 0; i < 7; i++)
                {
                    if (Solution.ActiveDayArr[i])
                    {
                        // Example: with days 0 and 2 active, the columns are corner 0, day 0 at 1,
                        // day 7 at 2, day 2 at 3 and day 9 at 4, and DayOfWeekCellCount ends at 5.
                        DayOfWeekCellCount += 2;
                        clm++;
                        //保存topHeadSubSolution第1行单元格信息
                        BorderCellDirect item_a = new BorderCellDirect();
                        // Both columns of a pair take their header text from VcTime.DayToText, the
                        // B column with the day index plus 7.
                        item_a.Border = GetNewBorderCell();
                        item_a.Border.Text = VcTime.DayToText(i, Solution.RecycleMode);
                        item_a.Clm = clm;
                        item_a.Row = 0;
                        item_a.Wdh = 1;
                        item_a.Hgh = cRate;
                        item_a.Day = i;
                        DayOfWeekBorder[clm] = item_a;
                        //
                        clm++;
                        //保存topHeadSubSolution第2行单元格信息 （临时变量）
                        BorderCellDirect item_b = new BorderCellDirect();
                        item_b.Border = GetNewBorderCell();
                        item_b.Border.Text = VcTime.DayToText(i + 7, Solution.RecycleMode);
                        item_b.Clm = clm;
                        item_b.Row = 0;
                        item_b.Wdh = 1;
                        item_b.Hgh = cRate;
                        item_b.Day = i + 7;
                        DayOfWeekBorder[clm] = item_b;

                    }
                }//end for();

            }
            else
            {

                // Outside SDWeeks mode all 14 day flags are checked, so each active day gets one
                // column. DayOfWeekBorder has 15 slots: the corner plus up to 14 days.
                for (int i = 0; i < 14; i++)
                {
                    // Inactive days get no column, so clm stays equal to DayOfWeekCellCount - 1
                    // and the filled slots of DayOfWeekBorder run contiguously from index 0.
                    if (Solution.ActiveDayArr[i])
                    {

                        clm++;
                        DayOfWeekCellCount++;
                        //保存topHeadSubSolution单元格信息 （临时变量）
                        BorderCellDirect item = new BorderCellDirect();
                        item.Border = GetNewBorderCell();
                        item.Border.Text = VcTime.DayToText(i, Solution.RecycleMode);
                        item.Clm = clm;
                        item.Row = 0;
                        item.Wdh = 1;
                        item.Hgh = cRate;
                        item.Day = i;
                        DayOfWeekBorder[clm] = item;


                    }
                }//end for();
            }// end else();

            //初始化节表头
            bool hasPrevSection = false;
            // Section headers are built after the day headers because a separator spans
            // DayOfWeekCellCount units, which is final only once the day loops have ended.
            for (int iSection = 0; iSection < 5; iSection++)
            {
                // A section with size zero or less gets no rows and no separator, and it leaves
                // hasPrevSection unchanged.
                if (Solution.SectionSizeArr[iSection] <= 0)
                    continue;

                // A one-unit separator row goes before every non-empty section except the first.
                // It is stored at order index 0, and hasPrevSection only becomes true once a
                // non-empty section has been laid out.
                if (hasPrevSection)
                {
                    BorderCellDirect section =
                        SectionBorder[iSection, 0] = new BorderCellDirect();
                    section.Border = GetNewBorderCell();
                    section.Clm = 0;
                    section.Row = SectionCellCount;
                    // The separator has no text and keeps Section at 0; its Wdh spans every day
                    // column, so the vertical layout draws it across the whole grid, and the
                    // horizontal layout uses the same value as its height.
                    section.Wdh = this.DayOfWeekCellCount;
                    section.Hgh = 1;
                    SectionCellCount++;
                }

                // Orders are stored at indexes 1 up to the section size, and the second dimension
                // of 7 holds indexes 0 through 6. Example: sizes 4 and 4 for the first two
                // sections give order rows 3, 6, 9 and 12, a separator at 15, then rows 16, 19, 22
                // and 25, and SectionCellCount ends at 28.
                for (int iOrder = 1; iOrder <= Solution.SectionSizeArr[iSection]; iOrder++)
                {
                    BorderCellDirect section = SectionBorder[iSection, iOrder] = new BorderCellDirect();
                    section.Border = GetNewBorderCell();
                    // Only the first order of a section shows the section's description, a space
                    // and 1; later orders show just their number.
                    section.Border.Text = (iOrder == 1) ?
                        (((VcTimeDaysSection)iSection).GetDescription() + " " + iOrder)
                        : (iOrder.ToString());
                    section.Clm = 0;
                    section.Row = SectionCellCount;
                    section.Wdh = 1;
                    section.Hgh = cRate;
                    // Section holds the order number within the section, not the section index.
                    section.Section = iOrder;
                    SectionCellCount += cRate;
                }// end for() iOrder

                hasPrevSection = true;

            }// end for() iSection
        }// end CreateMattes();
        /// <summary>
        /// 获取指定分格是否启用
        /// </summary>
        public bool TimeIsEnabled(VcTime time)
        {
            // Answers from the cloned solution, passing false as the second argument.
            return Solution.TimeIsEnabled(time,false);
        }
        /// <summary>
        /// 访问成绩分格
        /// </summary>
        public Cell this[VcTime time]
        {
            get
            {
                // Returns the cell the factory built for this time, cast back to Cell.
                return CellMatrix[time] as Cell;
            }
        }
        /// <summary>
        /// 遍历成绩分格
        /// </summary>
        public IEnumerable<Cell> EachCell()
        {
            // Yields cells in the order Solution.EachTime gives the times, the same order used by
            // CreateMattes, the layout methods and Dispose.
            foreach (VcTime time in Solution.EachTime())
            {
                yield return this[time];
            }// end foreach() time
        }// end EachBorderCell();
        /// <summary>
        /// 遍历（横竖表头）边界分格
        /// </summary>
        public IEnumerable<IScheduleBorderCell> EachBorderCell()
        {
            // Day headers come first, in column order. Section headers follow in SectionBorder's
            // row-major order, section by section with each separator before its orders. Empty
            // slots are skipped.
            foreach (BorderCellDirect cell in DayOfWeekBorder)
            {
                if (cell == null) continue;

                yield return cell.Border;
            }
            foreach (BorderCellDirect cell in SectionBorder)
            {
                if (cell == null) continue;

                yield return cell.Border;
            }
        }// end EachBorderCell();

        /// <summary>
        /// 判断是否横坐标
        /// </summary>
        private bool IsHorizontal { get; set; }
        /// <summary>
        /// 获取顶部（左上角）边界条
        /// </summary>
        public IScheduleBorderCell TopBorderCell
        {
            get
            {
                // Slot 0 always holds the corner header, because CreateMattes sets it before any
                // day header.
                return DayOfWeekBorder[0].Border;
            }
        }
        /// <summary>
        /// Holds the last laid-out area, trimmed by the layout methods to whole multiples of the
        /// unit sizes; until Rect is first set it stays empty.
        /// </summary>
        private Rectangle rect = new Rectangle(0, 0, 0, 0);
        #region 自动布局--Rect
        /// <summary>
        /// 根据所提供的矩形获取合适的对象布局。
        /// 赋值时，可能调整该对象尺寸，以使其整体矩形中心和传入的矩形中心重合。
        /// </summary>
        /// <param name="rect">用于设置布局的范围</param>
        public Rectangle Rect
        {
            get { return rect; }
            // Every header and content cell is hidden before layout and shown afterwards, so after
            // a set all cells are visible whatever their earlier state.
            set
            {
                // 考虑到分格的数量巨大，由于每格有边框导致的显著伸位时间差，
                // 先假设无边界情况，在拉展棋盘到需要的矩形后，使其隐藏
                foreach (IScheduleBorderCell cell in EachBorderCell())
                {
                    cell.Visible = false;
                }
                foreach (Cell cell in EachCell())
                {
                    cell.Visible = false;
                }

                // The chosen method divides the given rectangle by the unit counts, stores the
                // trimmed result in the rect field and moves every cell; the getter then returns
                // that trimmed rectangle, not value.
                if (IsHorizontal) SetRect_Horizontal(value);
                else SetRect_Vertical(value);

                // 考虑到隐藏时间较显示的时间较短，待尺寸设置完成后再显示
                foreach (IScheduleBorderCell cell in EachBorderCell())
                {
                    cell.Visible = true;
                }
                foreach (Cell cell in EachCell())
                {
                    cell.Visible = true;
                }
            }
        }
        /// <summary>
        /// Days run across as columns and section rows run down. One column unit is clmWdh pixels
        /// and one row unit is rowHgh pixels, so each header's pixel box is its unit position and
        /// span multiplied by those sizes.
        /// </summary>
        private void SetRect_Vertical(Rectangle rect)
        {
            // 确定文本框边界格的最小公倍数，然后使其在矩形的X中心(每个分格要调整为等宽等高）
            int clmWdh, rowHgh;
            // Integer division drops the remainder: a width of 800 with DayOfWeekCellCount 6 gives
            // clmWdh 133 and a stored width of 798. Both counts are at least 1 because the corner
            // is always counted, so neither divisor is zero.
            clmWdh = rect.Width / DayOfWeekCellCount;
            rowHgh = rect.Height / SectionCellCount;
            this.rect = new Rectangle(rect.X, rect.Y, clmWdh * DayOfWeekCellCount, rowHgh * SectionCellCount);

            // 确定各分格边界
            foreach (BorderCellDirect dbCell in DayOfWeekBorder)
            {
                if (dbCell == null) continue;
              
                    // In SDWeeks mode, A-week cells (Day < 7) are shifted 2 pixels right and every
                    // day cell is 2 pixels narrower. This leaves a visible gap inside each A/B
                    // pair.
                    dbCell.Border.Left = rect.Left + clmWdh * dbCell.Clm +
                        ((Solution.RecycleMode == VcTimeRecycleMode.SDWeeks && dbCell.Day < 7) ? 2 : 0);
                    // Every day header starts at row 0 and spans Hgh, which is cRate units, so it
                    // matches the corner's height.
                    dbCell.Border.Top = rect.Top + rowHgh * dbCell.Row;
                    dbCell.Border.Width = clmWdh -
                        (Solution.RecycleMode == VcTimeRecycleMode.SDWeeks ? 2 : 0);
                    dbCell.Border.Height = rowHgh * dbCell.Hgh;
             
            }// end for() i
            foreach (var dbCell in SectionBorder)
            {
                if (dbCell == null) continue;
                
                    // All section headers sit in column 0; an order row is one column wide, while
                    // a separator is DayOfWeekCellCount columns wide and so crosses the content
                    // area.
                    dbCell.Border.Left = rect.Left + clmWdh * dbCell.Clm;
                    dbCell.Border.Top = rect.Top + rowHgh * dbCell.Row;
                    dbCell.Border.Width = clmWdh * dbCell.Wdh;
                    dbCell.Border.Height = rowHgh * dbCell.Hgh;
              
            }// end for() iSection

            foreach (VcTime time in Solution.EachTime())
            {
                // A content cell takes its column from the day header whose Day equals the time's
                // Day. Its row and height come from the section header at the time's Section and
                // SectionsOrder, so it lines up with both headers.
                var topCell = SGLinq.First(DayOfWeekBorder,
                                  x => x != null && x.Day == time.Day);

                // The same A-week offset and narrowing used for the day headers is repeated here,
                // so content cells stay directly below their headers.
                this[time].Left = rect.Left + clmWdh * topCell.Clm +
                                      ((Solution.RecycleMode == VcTimeRecycleMode.SDWeeks && topCell.Day < 7)
                                          ? 2
                                          : 0);
                this[time].Top = rect.Top +
                                     rowHgh *
                                     SectionBorder[(int)time.Section, time.SectionsOrder].Row;
                this[time].Width = clmWdh -
                                       (Solution.RecycleMode == VcTimeRecycleMode.SDWeeks
                                           ? 2
                                           : 0);
                this[time].Height = rowHgh *
                                        SectionBorder[(int)time.Section, time.SectionsOrder].Hgh;
            }// end foreach() time

        }// end SetRect_Vertical();
        /// <summary>
        /// Transposes the vertical layout: days become rows and sections become columns. Each
        /// header's Clm serves as a row index and its Row as a column index, and Hgh and Wdh swap
        /// roles the same way, so one set of unit positions from CreateMattes serves both
        /// orientations.
        /// </summary>
        private void SetRect_Horizontal(Rectangle rect)
        {
            // 确定文本框边界格的最小公倍数，然后使其在矩形的X中心(每个分格要调整为等宽等高）
            int clmWdh, rowHgh;
            // Example: a width of 900 with SectionCellCount 28 gives clmWdh 32 and a stored width
            // of 896.
            clmWdh = rect.Width / SectionCellCount;
            rowHgh = rect.Height / DayOfWeekCellCount;
            this.rect = new Rectangle(rect.X, rect.Y, clmWdh * SectionCellCount, rowHgh * DayOfWeekCellCount);

            // 确定各分格边界
            foreach (BorderCellDirect dbCell in DayOfWeekBorder)
            {
                if (dbCell == null) continue;

                dbCell.Border.Left = rect.Left;
                // In SDWeeks mode the 2-pixel A-week shift and narrowing apply to Y and height here,
                // since days are rows.
                dbCell.Border.Top = rect.Top + rowHgh * dbCell.Clm +
                    ((Solution.RecycleMode == VcTimeRecycleMode.SDWeeks && dbCell.Day < 7) ? 2 : 0);
                // Day headers span cRate column units, the same width as the corner, which fills
                // the columns before the first section header.
                dbCell.Border.Width = clmWdh * dbCell.Hgh;
                dbCell.Border.Height = rowHgh -
                    (Solution.RecycleMode == VcTimeRecycleMode.SDWeeks ? 2 : 0);
            }// end for() i
            foreach (BorderCellDirect dbCell in SectionBorder)
            {
                if (dbCell == null) continue;

                // A section header's unit row becomes its column, with order headers cRate units
                // wide and separators one unit wide; a separator's Wdh of DayOfWeekCellCount makes
                // it as tall as the whole grid.
                dbCell.Border.Left = rect.Left + clmWdh * dbCell.Row;
                dbCell.Border.Top = rect.Top;
                dbCell.Border.Width = clmWdh * dbCell.Hgh;
                dbCell.Border.Height = rowHgh * dbCell.Wdh;
            }// end for() iSection

            foreach (VcTime time in Solution.EachTime())
            {
                var topCell = SGLinq.First(DayOfWeekBorder,
                                  x => x != null && x.Day == time.Day);

                // Left and width come from the section header, and top comes from the matching day
                // header's Clm, so each content cell sits where its day row crosses its section
                // column.
                this[time].Left = rect.Left + clmWdh *
                                      SectionBorder[(int)time.Section, time.SectionsOrder].Row;
                this[time].Top = rect.Top + rowHgh * topCell.Clm +
                                     ((Solution.RecycleMode == VcTimeRecycleMode.SDWeeks && topCell.Day < 7)
                                         ? 2
                                         : 0);
                this[time].Width = clmWdh *
                                       SectionBorder[(int)time.Section, time.SectionsOrder].Hgh;
                this[time].Height = rowHgh -
                                        (Solution.RecycleMode == VcTimeRecycleMode.SDWeeks
                                            ? 2
                                            : 0);
            }// end foreach() time

        }// end SetRect_Horizontal();
        #endregion

        #region IDisposable Members

        /// <summary>
        /// 释放对象占用资源
        /// </summary>
        public void Dispose()
        {
            // Disposes only the headers and content cells that implement IDisposable and leaves
            // the rest alone; the header arrays and CellMatrix still hold their references
            // afterwards.
            foreach (BorderCellDirect cell in DayOfWeekBorder)
            {
                if (cell != null && cell.Border is IDisposable)
                    (cell.Border as IDisposable).Dispose();
            }
            // Walks every slot of the two-dimensional array by its bounds, including empty ones,
            // which the null check skips.
            for (int i = SectionBorder.GetLowerBound(0); i <= SectionBorder.GetUpperBound(0); i++)
                for (int iRow = SectionBorder.GetLowerBound(1); iRow <= SectionBorder.GetUpperBound(1); iRow++)
                {
                    BorderCellDirect cell = SectionBorder[i, iRow];
                    if (cell != null && cell.Border is IDisposable)
                        (cell.Border as IDisposable).Dispose();
                }
            // Content cells are reached through the same EachTime sequence that created them.
            foreach (VcTime time in Solution.EachTime())
                if (this[time] is IDisposable)
                    (this[time] as IDisposable).Dispose();
        }
        #endregion

        /// <summary>
        /// 边界分格的扩展定义
        /// </summary>
        protected class BorderCellDirect
        {
            /// <summary>
            /// 边界分格
            /// </summary>
            public IScheduleBorderCell Border { get; set; }
            /// <summary>
            /// 所在列号
            /// </summary>
            public int Clm { get; set; }
            /// <summary>
            /// 所在行号
            /// </summary>
            public int Row { get; set; }
            /// <summary>
            /// 横向分位数
            /// </summary>
            public int Wdh { get; set; }
            /// <summary>
            /// 纵向分位数
            /// </summary>
            public int Hgh { get; set; }
            /// <summary>
            /// 星期几
            /// </summary>
            public int Day { get; set; }
            /// <summary>
            /// 坐标分段。
            /// 上午、下午
            /// </summary>
            public int Section { get; set; }
        };// end class();


    }// end class(ResultGird);
}
