using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 新增年级课程时使用的年级课程
    /// </summary>
    [Serializable]
    public class EnVCGradeLessonEx : EnVCGradeLesson {
    }
}
