/*
 * Shows a read-only preview of the four kinds of base data (squads, teachers, courses,
 * classrooms), each in its own tab, and writes all four to one Excel file on request. Load fetches
 * the lists and binds them to the grids. The export handler then reads back each bind's
 * DataSource, so the file holds whatever the grids were bound to at load time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.GridBind;
using TorsaRen.Framework.GridBind.WinForm;
using System.Drawing.Design;

namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    public partial class BaseDataExportFm : Form
    {
        /// <summary>
        /// Each bind ties one grid to its entity type. All four are created in Load, and the export
        /// handler reads them, so they are only valid after the form has loaded.
        /// </summary>
        private IGridViewBind<EnVCClassroom> ClassroomBind;
        private IGridViewBind<EnVCCourse> CourseBind;
        private IGridViewBind<EnVCSquadExView> SquadBind;
        private IGridViewBind<EnVCTeacher> TeacherBind; 

        public BaseDataExportFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Squads are not bound directly. Each one is wrapped in an EnVCSquadExView so the grid and
        /// the export can show a grade name, which the squad itself holds only as GradeId.
        /// </summary>
        private void BaseDataExportFm_Load(object sender, EventArgs e)
        {
            ClassroomBind = new GridViewBind<EnVCClassroom>(ClassroomGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            CourseBind = new GridViewBind<EnVCCourse>(CourseGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            SquadBind = new GridViewBind<EnVCSquadExView>(SquadGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            TeacherBind = new GridViewBind<EnVCTeacher>(TeacherGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            ClassroomBind.Binding(WinFmApp.ClientBizLogic.BaseDataMng.ClassroomMng.ListClassroom());
            CourseBind.Binding(WinFmApp.ClientBizLogic.BaseDataMng.CourseMng.ListCourse());
            TeacherBind.Binding(WinFmApp.ClientBizLogic.BaseDataMng.TeacherMng.ListTeacher());
            // Grades are keyed by AutoId so each squad's GradeId resolves in one lookup. A GradeId
            // above zero with no matching grade makes the Dictionary indexer throw, and Load stops
            // there.
            Dictionary<long, EnVCGrade> dict = WinFmApp.ClientBizLogic.BaseDataMng.GradeMng.ListGrade().ToDictionary(x => x.AutoId);
            IList<EnVCSquad> squadList = WinFmApp.ClientBizLogic.BaseDataMng.SquadMng.ListSquad();
            List<EnVCSquadExView> list = new List<EnVCSquadExView>();
            foreach (EnVCSquad item in squadList)
            {
                EnVCSquadExView view = new EnVCSquadExView(item);
                // A GradeId of zero or below means no grade, so GradeName keeps the value the view
                // constructor gave it.
                if (item.GradeId > 0L)
                    view.GradeName = dict[item.GradeId].Name;
                list.Add(view);
            }
            SquadBind.Binding(list);
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }
         
        private void ExportTs_Click(object sender, EventArgs e)
        {
            // The suggested file name is the current solution's name followed by the suffix. A
            // null or empty result means the user cancelled, and nothing is exported.
            string fn = ExIO.GetSaveFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*",
                WinFmApp.ClientBizLogic.NowSolution.Name + "_基础数据");
            if (string.IsNullOrEmpty(fn))
                return;
            List<EtpClassroom> classroomList = new List<EtpClassroom>();
            foreach (EnVCClassroom item in ClassroomBind.DataSource)
                classroomList.Add(new EtpClassroom { Value = item });
            List<EtpCourse> courseList = new List<EtpCourse>();
            foreach (EnVCCourse item in CourseBind.DataSource)
                courseList.Add(new EtpCourse { Value = item });
            List<EtpSquad> squadList = new List<EtpSquad>();
            foreach (EnVCSquadExView item in SquadBind.DataSource)
                squadList.Add(new EtpSquad { Value = item });
            List<EtpTeacher> teacherList = new List<EtpTeacher>();
            foreach (EnVCTeacher item in TeacherBind.DataSource)
                teacherList.Add(new EtpTeacher { Value = item });
            // The lists are added as squad, teacher, course, classroom, which matches the tab
            // order. Each one has a different element type, which is why they are gathered as
            // non-generic IList.
            List<IList> dataSet = new List<IList>();
            dataSet.Add(squadList);
            dataSet.Add(teacherList);
            dataSet.Add(courseList);
            dataSet.Add(classroomList);
            // Key reports success. On failure, Text carries the message shown to the user.
            KeyText<bool> result = WinFmApp.ExcelImportExport.ExportHeterogeneity(fn,dataSet);
            if (result.Key)
                ExUI.ShowInfo("成功导出基础数据到文件：" + fn);
            else
                ExUI.ShowErrInfo("导出基础数据失败，信息：" + result.Text);
        }
    }
}
