/*
 * Extends the squad model for grid display with a grade name column; the copying constructor fills
 * the inherited fields from an existing squad, and the grade name must be set separately.
 */
using TorsaRen.Framework.GridBind;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.Drawing
{
    /// <summary>
    /// 画显示的实体类 Squad
    /// </summary>
    public class EnVCSquadView : Evrinia.SimpleVC.Model.EnVCSquad
    {
        string _GradeName;
        public EnVCSquadView() { }
        /// <summary>
        /// Copies the six inherited fields; GradeName is not among them and stays null until
        /// assigned.
        /// </summary>
        public EnVCSquadView(Evrinia.SimpleVC.Model.EnVCSquad value)
        {
            this.AutoId = value.AutoId;
            this.GradeId = value.GradeId;
            this.Name = value.Name;
            this.Sequence = value.Sequence;
            this.ShortName = value.ShortName;
            this.SolutionId = value.SolutionId;
        }

        [GridBindColumn(Title = "年级")]
        public string GradeName { get => _GradeName; set => _GradeName = value; }
    }
}
