/*
 * Shows a read-only text describing the sheets and columns the grade lesson import file requires.
 */
using System.Windows.Forms;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 年级课务安排导入的数据文件格式说明
    /// </summary>
    public partial class GradeLessonImportHelpFm : Form
    {
        public GradeLessonImportHelpFm()
        {
            InitializeComponent();
        }
    }
}
