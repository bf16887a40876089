/*
 * Opens modal multi-select dialogs for squads, courses, teachers and classrooms, and returns the
 * ticked entities, or null when the dialog is not accepted with OK. Squads and teachers use their
 * own forms. Courses and classrooms share Select, which builds a grid dialog in code around
 * GridCheckBind, keys the binding by the current solution name plus a suffix, and matches entities
 * by AutoId. Each dialog sits in a using block, and its result is read before the form is
 * disposed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Framework.GridBind.WinForm;

namespace Evrinia.SimpleVC.ClientApp.BaseDataSelect
{
    /// <summary>
    /// 基础数据多选：各方法返回选中的对象，取消时返回 null；maxCount 不大于 0 为不限数量
    /// </summary>
    public static class BaseDataSelectCommon
    {
        /// <summary>
        /// 班级多选窗体上次的查询名称
        /// </summary>
        public static string LastSquadName { get; set; }

        /// <summary>
        /// 按 AutoId 判断是否同一对象
        /// </summary>
        public static int SlnEntityAutoIdComparison<T>(T x, T y) where T : ISlnEntity
        {
            // The result is 0 for equal AutoIds and negative or positive otherwise; for example, 3
            // against 7 gives a negative value.
            return x.AutoId.CompareTo(y.AutoId);
        }

        public static IList<EnVCSquad> SelectSquads(string title, IList<EnVCSquad> oldValues, int maxCount)
        {
            using (var fm = new SquadMultiSltFm { Text = title, Values = oldValues, MaxCount = maxCount })
            {
                // fm.Values is read inside the using block, before the form is disposed.
                return fm.ShowDialog() == DialogResult.OK ? fm.Values : null;
            }
        }

        /// <summary>
        /// onlyHasLsn 为 true 时只列出有课务的科目
        /// </summary>
        public static IList<EnVCCourse> SelectCourses(string title, IList<EnVCCourse> oldValues, bool onlyHasLsn, int maxCount)
        {
            var list = WinFmApp.ClientBizLogic.BaseDataMng.CourseMng.ListCourse();
            if (onlyHasLsn)
            {
                var lsnMng = WinFmApp.ClientBizLogic.LessonMng;
                // Builds a set of Course1Id values from both common and special lessons, so the
                // filter below is one hash lookup per course.
                var ids = lsnMng.ListCommonLsn().Union(lsnMng.ListSpecialLsnLsn()).ToHashSet(x => x.Course1Id);
                list = list.Where(x => ids.Contains(x.AutoId)).ToList();
            }
            // The suffix is joined to the solution name in Select to form the key passed to
            // Binding.
            return Select(title, "_科目", list, oldValues, maxCount);
        }

        /// <summary>
        /// onlyHasLsn 为 true 时只列出有课务的教师(null 同 false)
        /// </summary>
        public static IList<EnVCTeacher> SelectTeaches(string title, bool? onlyHasLsn, IList<EnVCTeacher> oldValues, int maxCount)
        {
            using (var fm = new TreeMultiSltFm_Teacher { Text = title, Values = oldValues, MaxCount = maxCount, OnlyHasLsn = onlyHasLsn == true })
            {
                return fm.ShowDialog() == DialogResult.OK ? fm.Values : null;
            }
        }

        public static IList<EnVCClassroom> SelectClassroomes(string title, IList<EnVCClassroom> oldValues, int maxCount)
        {
            return Select(title, "_场地", WinFmApp.ClientBizLogic.BaseDataMng.ClassroomMng.ListClassroom(), oldValues, maxCount);
        }

        /// <summary>
        /// 勾选表格对话框
        /// </summary>
        static IList<T> Select<T>(string title, string bindName, IList<T> values, IList<T> oldValues, int maxCount) where T : ISlnEntity
        {
            // The dialog is built in code: the grid fills the form, and a 40-pixel bottom panel
            // holds OK and Cancel. AcceptButton and CancelButton map Enter and Esc to those
            // buttons.
            using (var fm = new Form { Text = title, Width = 480, Height = 520, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
                var panel = new Panel { Dock = DockStyle.Bottom, Height = 40 };
                var okBtn = new Button { Text = "确定", DialogResult = DialogResult.OK, Left = 280, Top = 8 };
                var cancelBtn = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Left = 370, Top = 8 };
                panel.Controls.AddRange(new Control[] { okBtn, cancelBtn });
                // The grid is added before the panel because docking is laid out from the
                // last-added control backwards, so the panel takes the bottom strip first and the
                // grid fills what remains.
                fm.Controls.Add(grid);
                fm.Controls.Add(panel);
                fm.AcceptButton = okBtn;
                fm.CancelButton = cancelBtn;

                var bind = new GridCheckBind<T>(grid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
                bind.Comparison = SlnEntityAutoIdComparison<T>;
                // Binding runs before SelectedObjects is set, so the preselection is applied to
                // the rows just bound.
                fm.Load += (s, e) =>
                {
                    bind.Binding(values, WinFmApp.ClientBizLogic.NowSolution.Name + bindName);
                    bind.SelectedObjects = oldValues;
                };
                // Double-click flips the check state of the current row.
                grid.DoubleClick += (s, e) => bind.CurrentSelected = !bind.CurrentSelected;
                fm.FormClosing += (s, e) =>
                {
                    // The limit is checked on closing rather than while ticking. With maxCount 3
                    // and 4 rows ticked, OK shows an error and cancels the close, leaving the
                    // dialog open; a maxCount of 0 or less skips the check.
                    if (fm.DialogResult == DialogResult.OK && maxCount > 0 && bind.SelectedObjects.Count > maxCount)
                    {
                        ExUI.ShowErrInfo("选择数不得大于：" + maxCount);
                        e.Cancel = true;
                    }
                };
                // SelectedObjects is read before the using block disposes the form.
                return fm.ShowDialog() == DialogResult.OK ? bind.SelectedObjects : null;
            }
        }
    }
}
