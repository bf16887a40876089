using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 年级
    /// </summary>
    [Serializable]
    public class EnVCGrade : ISlnEntity {
        public long AutoId { get; set; }
        public long SolutionId { get; set; }
        public string Name { get; set; }
        public string Sequence { get; set; }
    }
}
