/*
 * Reuses the shared combined-lesson editor unchanged, only setting Kind to LessonCombinedKind.Self
 * after designer initialization.
 */
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 新增或编辑特殊课务（辅导课、合班课、多教师、多场地）：与组合课的编辑相同，合课种类为特殊
    /// </summary>
    public partial class SpecialLsnEditFm : CommonLsnEditFm_Assemblage
    {
        public SpecialLsnEditFm()
        {
            InitializeComponent();
            Kind = LessonCombinedKind.Self;
        }
    }
}
