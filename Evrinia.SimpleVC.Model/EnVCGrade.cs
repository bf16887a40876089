/*
 * A serializable grade in a solution. It shows in grids through GridBindColumn titles and in views
 * through explicit IViewEntity members.
 */
using System;
using TorsaRen.Framework.GridBind;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 年级
    /// </summary>
    [Serializable]
    public class EnVCGrade : ISlnEntity, IViewEntity {
        public long AutoId { get; set; }
        public long SolutionId { get; set; }
        [GridBindColumn(Title = "名称", Width = 150)]
        public string Name { get; set; }
        [GridBindColumn(Title = "次序")]
        public string Sequence { get; set; }

        /// <summary>
        /// The grade is its own view source, and because the type has no ShortName property, the
        /// view's short name returns Name.
        /// </summary>
        ISlnEntity IViewEntity.SourceEntity { get { return this; } }
        string IViewEntity.TheTypeText { get { return "年级"; } }
        string IViewEntity.ShortName { get { return Name; } }
    }
}
