using System.Collections.Generic;

namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 老师当天行军或巅峰时刻失败的容器定义
    /// </summary>
    public class VcTeacherFailActContainer
    {
        /// <summary>
        /// 希望行军失败
        /// </summary>
        public IList<EnVCLessonActEgn> MarchFailActList = new List<EnVCLessonActEgn>();
        /// <summary>
        /// 疲劳时失败
        /// </summary>
        public IList<EnVCLessonActEgn> TchTireActList = new List<EnVCLessonActEgn>();
    }
}
