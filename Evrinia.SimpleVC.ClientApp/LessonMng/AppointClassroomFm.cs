/*
 * Lets the user assign classrooms to class lessons. The left grid shows lesson rows from
 * AppointClassroomMng, filtered by grade and course, and the right grid shows classrooms found by
 * a name query. Double-clicking a classroom, or pressing the "<<" button, writes it into each
 * selected lesson row. Changes are saved through LessonFmComm from the save button or when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.ClientBizLogic;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 安排场地窗体
    /// </summary>
    public partial class AppointClassroomFm : Form
    {
        #region 类变量及构造函数

        //结构对象，用于绑定表格
        private TorsaRen.Framework.GridBind.WinForm.IGridViewBind<EnVCClassroom> ClassroomBind;
        /// <summary>
        /// Both binds stay null until Load runs, so each handler that uses them depends on Load
        /// having created them first.
        /// </summary>
        private TorsaRen.Framework.GridBind.WinForm.IGridViewBind<ViewGradeLesson_AptClsrm> SquadLessonBind;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AppointClassroomFm()
        {
            InitializeComponent();
            Mng = new AppointClassroomMng();
        }

        /// <summary>
        /// Supplies the lesson rows, the grade and course lists, filtering and the save routine,
        /// all through this one instance for the form's lifetime.
        /// </summary>
        private AppointClassroomMng Mng { get; set; }

        #endregion

        private void AppointClassroomFm_Load(object sender, EventArgs e)
        {
            //使用表格绑定结构对象
            ClassroomBind = new TorsaRen.Framework.GridBind.WinForm.GridViewBind<EnVCClassroom>(
                ClassroomGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel, 0, null);
            // The binds must exist before the query below. DoQuery raises Query, and QueryUc_Query
            // binds into ClassroomBind. The panel's automatic query on load is turned off in the
            // designer, so the call is made explicitly.
            SquadLessonBind = new TorsaRen.Framework.GridBind.WinForm.GridViewBind<ViewGradeLesson_AptClsrm>(
                SquadLessonGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel, 0, null);

            //获取数据
            NameQueryUc.DoQuery();//教室
            // Starts with the full, unfiltered ViewValues; changing a filter later rebinds with a
            // filtered list.
            SquadLessonBind.Binding(Mng.ViewValues, WinFmApp.ClientBizLogic.NowSolution.Name + "_场地安排");

            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        /// <summary>
        /// Also handles Click on the "&lt;&lt;" button.
        /// </summary>
        private void ClassroomGrid_DoubleClick(object sender, EventArgs e)
        {
            // Only the current classroom row is used; the classroom grid allows a single
            // selection.
            EnVCClassroom obj = ClassroomBind.Current;
            if (obj == null)
                return;

            // Rows are edited in place, and the Refresh afterwards redraws them.
            foreach (ViewGradeLesson_AptClsrm item in SquadLessonBind.SelectedObjects)
            {
                item.ClassroomId = obj.AutoId;
                // The placeholder row "空" has AutoId 0, so picking it sets ClassroomId to 0 and a
                // null name, which clears the assignment.
                item.ClassroomName = obj.AutoId == 0 ? null : obj.Name;
            }
            SquadLessonBind.Refresh();
        }

        #region 查询

        private void QueryUc_Query(object sender, Drawing.QueryEventArgs e)
        {
            var query= WinFmApp.ClientBizLogic.BaseDataMng.ClassroomMng.Query(e.Value);
            // Inserted at index 0 after every query, so the clearing entry is always the first
            // row, whatever the search returns.
            query.Insert(0, new EnVCClassroom { Name = "空" });
            ClassroomBind.Binding(query, WinFmApp.ClientBizLogic.NowSolution.Name + "_场地");
        }

        //下拉表初始化
        private void GradeWc_LoadItems(object sender, TorsaRen.Framework.Criterion.WhereCodeEventArgsInt e)
        {
            foreach (var item in Mng.GradeList)
                e.Value.Add(item);
        }

        private void CourseWc_LoadItems(object sender, TorsaRen.Framework.Criterion.WhereCodeEventArgsInt e)
        {
            foreach (var item in Mng.CourseList)
                e.Value.Add(item);
        }

        //查询数据容器方法
        private void GradeWc_WhereChanged(object sender, TorsaRen.Framework.Criterion.WhereNodeEventArgs e)
        {
            // Both the grade and course filters raise this handler. Each change rebinds using both
            // current conditions together, so one filter never drops the other.
            SquadLessonBind.Binding(Mng.Filtrate(GradeWc.WhereAtom, CourseWc.WhereAtom), WinFmApp.ClientBizLogic.NowSolution.Name + "_场地安排");
        }
        #endregion

        //保存内容
        private void SaveBtn_Click(object sender, EventArgs e)
        {
            // Passes Mng.Save as a delegate with the label 场地安排, the same pair the closing handler
            // uses.
            LessonFmComm.Save("场地安排", Mng.Save);
        }

        // 取消按钮或关窗时询问是否保存，其余(如确定)直接保存；保存失败不关闭
        private void AppointClassroomFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            LessonFmComm.FormClosing(this, e, true, "场地安排", Mng.Save);
        }
    }
}
