/*
 * A serializable classroom or venue that belongs to a solution. Grids see it through
 * GridBindColumn titles, and shared views see it through explicit IViewEntity members.
 */
using System;
using TorsaRen.Framework.GridBind;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 教室与场地
    /// </summary>
    [Serializable]
    public class EnVCClassroom : ISlnEntity, IViewEntity {
        public long AutoId { get; set; }
        public long SolutionId { get; set; }
        [GridBindColumn(Title = "名称", Width = 150)]
        public string Name { get; set; }
        [GridBindColumn(Title = "次序")]
        public string Sequence { get; set; }
        [GridBindColumn(Title = "共享场地")]
        public bool IsShare { get; set; }

        /// <summary>
        /// As a view entity, the classroom is its own source, and its type text names it as a
        /// venue.
        /// </summary>
        ISlnEntity IViewEntity.SourceEntity { get { return this; } }
        string IViewEntity.TheTypeText { get { return "场地"; } }
        /// <summary>
        /// This type has no ShortName property of its own, so the view's short name returns Name.
        /// </summary>
        string IViewEntity.ShortName { get { return Name; } }
    }
}
