/*
 * A serializable pair holding one class entity and one teacher entity.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 班级与班主任
    /// </summary>
    [Serializable]
    public class VcSquadHeadTch {
        public EnVCSquad Squad { get; set; }
        public EnVCTeacher Teacher { get; set; }
    }
}
