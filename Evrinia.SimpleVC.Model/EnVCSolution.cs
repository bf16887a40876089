using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 排课方案
    /// </summary>
    [Serializable]
    public class EnVCSolution {
        public long AutoId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 时间模式
        /// </summary>
        public VcTimeRecycleMode RecycleMode { get; set; }
        /// <summary>
        /// 上课日（14天：0..6第一周，7..13第二周），默认周一至周五
        /// </summary>
        public bool[] ActiveDayArr { get; set; } = new bool[14] { true, true, true, true, true, false, false, false, false, false, false, false, false, false };
        /// <summary>
        /// 每段（早晨，上午，中午，下午，晚上）的节数
        /// </summary>
        public int[] SectionSizeArr { get; set; } = new int[5] { 0, 4, 0, 4, 0 };
        /// <summary>
        /// 课表已在网上发布（公开）
        /// </summary>
        public bool IsWebPublished { get; set; }
        /// <summary>
        /// 网上公开的课表名称（自定义，空时用方案名称）
        /// </summary>
        public string WebPublishName { get; set; }
        /// <summary>
        /// 网上公开的授课日期（课表自此日起施行）
        /// </summary>
        public DateTime WebPublishDate { get; set; }
    }
}
