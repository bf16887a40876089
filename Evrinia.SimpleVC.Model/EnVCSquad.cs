/*
 * A serializable class in a solution that points to its grade by id. It shows in grids through
 * GridBindColumn titles and in views through IViewEntity, where the public ShortName property
 * serves as the short name.
 */
using System;
using TorsaRen.Framework.GridBind;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 班级
    /// </summary>
    [Serializable]
    public class EnVCSquad : ISlnEntity, IViewEntity {
        public long AutoId { get; set; }
        public long SolutionId { get; set; }
        /// <summary>
        /// 所属年级，0 为无年级
        /// </summary>
        public long GradeId { get; set; }
        [GridBindColumn(Title = "名称", Width = 150)]
        public string Name { get; set; }
        [GridBindColumn(Title = "简称")]
        public string ShortName { get; set; }
        [GridBindColumn(Title = "次序")]
        public string Sequence { get; set; }

        /// <summary>
        /// The class is its own view source, and its type text names it as a class.
        /// </summary>
        ISlnEntity IViewEntity.SourceEntity { get { return this; } }
        string IViewEntity.TheTypeText { get { return "班级"; } }
    }
}
