/*
 * Shared helpers for the lesson-planning forms: filling the grade filter, picking a teacher,
 * running a save with a result message, and deciding on form close whether to save, skip or stay
 * open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientApp.BaseDataSelect;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Framework.Criterion;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 课务安排窗体共用：年级下拉项、选择教师、保存与关闭时保存
    /// </summary>
    internal static class LessonFmComm
    {
        /// <summary>
        /// 年级下拉项(Key 为年级 AutoId)
        /// </summary>
        public static void LoadGradeItems(WhereCodeEventArgsInt e)
        {
            foreach (var grade in WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.EachGrade())
                e.Value.Add(new KeyText<long>(grade.AutoId, grade.Name));
        }

        /// <summary>
        /// 选择一个教师，取消时返回 false；一个都不选时 teacher 为 null(取消安排)
        /// </summary>
        public static bool SelectTeacher(EnVCTeacher old, out EnVCTeacher teacher)
        {
            // The old teacher, if any, is passed as the preselection.
            var list = BaseDataSelectCommon.SelectTeaches("选择教师", false, old == null ? null : new List<EnVCTeacher> { old }, 1);
            // A null list means the dialog was cancelled; an empty list is a valid choice of no
            // teacher.
            teacher = list == null || list.Count == 0 ? null : list[0];
            return list != null;
        }

        /// <summary>
        /// 保存并提示结果
        /// </summary>
        public static void Save(string title, Func<KeyText<bool>> save)
        {
            KeyText<bool> st = save();
            if (st.Key)
                ExUI.ShowInfo(title + "成功");
            else
                ExUI.ShowErrInfo(title + "保存失败，信息：" + st.Text);
        }

        /// <summary>
        /// 关闭窗体：没有改动或按取消按钮直接关闭；关窗时询问是否保存(否不保存关闭，取消不关闭)；确定直接保存；保存失败不关闭
        /// </summary>
        public static void FormClosing(Form fm, FormClosingEventArgs e, bool isChanged, string title, Func<KeyText<bool>> save)
        {
            ExWinFm.ResetCloseReason(fm);
            // Cancel with CloseReason None, as from the Cancel button, closes without saving.
            if (!isChanged || (fm.DialogResult == DialogResult.Cancel && e.CloseReason == CloseReason.None))
                return;
            // Cancel with UserClosing, as from the window's close box, asks first: No closes
            // without saving, and Cancel keeps the form open.
            if (fm.DialogResult == DialogResult.Cancel && e.CloseReason == CloseReason.UserClosing)
            {
                DialogResult result = ExUI.ConfirmYesNoCancel(title + "，是否保存？");
                if (result != DialogResult.Yes)
                {
                    e.Cancel = (result == DialogResult.Cancel);
                    return;
                }
            }
            // Reached for Yes and for any other close, such as the OK button's DialogResult OK.
            KeyText<bool> st = save();
            if (!st.Key)
            {
                ExUI.ShowErrInfo(title + "保存失败，信息：" + st.Text);
                // A failed save keeps the form open so the edits are not lost.
                e.Cancel = true;
            }
        }
    }
}
