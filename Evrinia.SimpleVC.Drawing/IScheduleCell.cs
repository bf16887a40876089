/*
 * Interfaces for the content and header cells a schedule grid positions and shows, plus delegates
 * that create them.
 */
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.Drawing {
    /// <summary>
    /// 课表的内容格（一个课时）
    /// </summary>
    public interface IScheduleCell {
        bool Visible { get; set; }
        int Left { get; set; }
        int Top { get; set; }
        int Height { get; set; }
        int Width { get; set; }
    }

    /// <summary>
    /// 课表的边界格（星期、节次表头）
    /// </summary>
    public interface IScheduleBorderCell {
        /// <summary>
        /// The header label, such as a day or period name.
        /// </summary>
        string Text { get; set; }
        bool Visible { get; set; }
        int Left { get; set; }
        int Top { get; set; }
        int Height { get; set; }
        int Width { get; set; }
    }

    /// <summary>
    /// 创建新的边界格
    /// </summary>
    public delegate IScheduleBorderCell dlgNewBorderCell();

    /// <summary>
    /// 为课时创建新的内容格
    /// </summary>
    public delegate IScheduleCell dlgNewScheduleCell(VcTime time);
}
