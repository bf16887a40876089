/*
 * Extends the class model with a grade name for grid display. The copying constructor takes six
 * properties from an existing EnVCSquad, and GradeName stays null until it is set separately.
 */
using TorsaRen.Framework.GridBind;
using System;

namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 带年级名称的班级模型
    /// </summary>
    public class EnVCSquadExView : EnVCSquad
    {
        public EnVCSquadExView()
        {

        }
        /// <summary>
        /// 浅复制
        /// </summary>
        /// <param name="value"></param>
        public EnVCSquadExView(EnVCSquad value)
        {
            // Only these six base properties are copied, so any other property of EnVCSquad keeps
            // its default value in the new object.
            this.AutoId = value.AutoId;
            this.GradeId = value.GradeId;
            this.Name = value.Name;
            this.Sequence = value.Sequence;
            this.ShortName = value.ShortName;
            this.SolutionId = value.SolutionId;
        }
        /// <summary>
        /// 年级名称
        /// </summary>
        private string gradeName;

        [GridBindColumn(Title = "年级_年级专业")]
        public String GradeName
        {
            get { return gradeName; }
            set { gradeName = value; }
        }

    }
}
