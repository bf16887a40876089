/*
 * Turns a click on one of this rule menu's buttons into a rule function number and passes it to
 * FunctionResponse.Response, which opens the matching rule form. The five base-data rule entries
 * all lead to one shared rule form, while group rules and special lesson rules each open a form of
 * their own.
 */
namespace Evrinia.SimpleVC.ClientApp.DirectoryFm
{
    /// <summary>
    /// 规则管理界面
    /// </summary>
    public partial class RuleDirectFm : BaseDirectFm
    {
        public RuleDirectFm()
        {
            InitializeComponent();
        }

        private void ItemClick(object sender, TorsaRen.Extend.ControlEx.ButtonGroupEventArgs e)
        {
            // e.Value is the clicked item's text, so each case label must match the button text
            // exactly; text with no matching case does nothing.
            switch (e.Value)
            {
                case "年级规则":
                    FunctionResponse.Response((int)FunctionTree.Rule.GradeRule);
                    break;
                case "班级规则":
                    FunctionResponse.Response((int)FunctionTree.Rule.SquadRule);
                    break;
                case "科目规则":
                    FunctionResponse.Response((int)FunctionTree.Rule.CourseRule);
                    break;
                case "教师规则":
                    FunctionResponse.Response((int)FunctionTree.Rule.TeacherRule);
                    break;
                case "场地规则":
                    FunctionResponse.Response((int)FunctionTree.Rule.ClassroomRule);
                    break;
                case "基础数据分组及组规则":
                    FunctionResponse.Response((int)FunctionTree.Rule.GroupRule);
                    break;
                case "特殊课务规则":
                    FunctionResponse.Response((int)FunctionTree.Rule.SpecialLessonRule);
                    break;
            }
        }
    }
}
