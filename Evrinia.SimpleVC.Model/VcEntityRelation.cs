/*
 * A serializable pair of entity ids, one source and one target.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 两个实体间的关系（如班级与班主任）
    /// </summary>
    [Serializable]
    public class VcEntityRelation {
        public long SourceId { get; set; }
        public long TargetId { get; set; }
    }
}
