/*
 * Query panel with four name conditions and a filter that tests each lesson through a ViewLesson
 * wrapper built with BaseDataProvider.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaRen.Framework.Criterion;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.Drawing {
    /// <summary>
    /// 课务查询面板：按科目、班级、教师、场地的名称（包含）查询；条件作用于 ViewLesson 的同名属性
    /// </summary>
    public class CommonLsnQueryUc : WhereControlPanel {
        public CommonLsnQueryUc() {
            // Dock 为 Top 的控件后加的在上
            AddWhere("场地", "ClassroomNames");
            AddWhere("教师", "TeacherNames");
            AddWhere("班级", "SquadNames");
            AddWhere("科目", "CourseName");
        }

        private void AddWhere(string text, string property) {
            // Each condition control is docked to the top with a fixed height of 21.
            var ctl = new WhereCtlString() { Text = text, BindProperty = property, Dock = DockStyle.Top, Height = 21 };
            Controls.Add(ctl);
        }

        /// <summary>
        /// 用于取得课务的科目、班级等名称
        /// </summary>
        public IDataProviderBaseData BaseDataProvider { get; set; }

        /// <summary>
        /// 选出满足条件的课务
        /// </summary>
        public IList<EnVCLesson> Filtrate(IEnumerable<EnVCLesson> lessons, WhereList where) {
            var list = new List<EnVCLesson>();
            foreach (EnVCLesson lesson in lessons) {
                // A null or empty condition list keeps every lesson.
                if (where == null || where.Count == 0 || where.IsMatch(new ViewLesson(BaseDataProvider, lesson)))
                    list.Add(lesson);
            }
            return list;
        }
    }
}
