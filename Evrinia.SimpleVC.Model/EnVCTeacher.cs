/*
 * A serializable teacher in a solution, with name, short name, the main-course text and a sequence
 * string. It shows in grids through GridBindColumn titles and in views through IViewEntity.
 */
using System;
using TorsaRen.Framework.GridBind;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 教师
    /// </summary>
    [Serializable]
    public class EnVCTeacher : ISlnEntity, IViewEntity {
        public long AutoId { get; set; }
        public long SolutionId { get; set; }
        [GridBindColumn(Title = "名称", Width = 150)]
        public string Name { get; set; }
        [GridBindColumn(Title = "简称")]
        public string ShortName { get; set; }
        /// <summary>
        /// 主授课程（多个课程以逗号分隔）
        /// </summary>
        [GridBindColumn(Title = "主授课程")]
        public string MainCourse { get; set; }
        [GridBindColumn(Title = "次序")]
        public string Sequence { get; set; }

        /// <summary>
        /// The teacher is its own view source, and the public ShortName property satisfies the
        /// view's short-name member.
        /// </summary>
        ISlnEntity IViewEntity.SourceEntity { get { return this; } }
        string IViewEntity.TheTypeText { get { return "教师"; } }
    }
}
