/*
 * Adds or edits one classroom of the current solution, choosing add or modify by whether Value is
 * null. Load fills the fields when editing. An OK close builds a new object from the fields,
 * checks the name and saves it through ClassroomMng. A failed check or save cancels the close, and
 * a successful one raises AfterAddValue or AfterModityValue before the dialog closes.
 */
using System;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    /// <summary>
    /// 新增或编辑场地：Value 为 null 时新增；保存成功后引发 AfterAddValue 或 AfterModityValue
    /// </summary>
    public partial class ClassroomEditFm : Form
    {
        public ClassroomEditFm()
        {
            InitializeComponent();
        }

        public EnVCClassroom Value { get; set; }

        public event EventHandler<EventArgs<EnVCClassroom>> AfterAddValue;
        /// <summary>
        /// Both events are raised from FormClosing only after a successful save.
        /// </summary>
        public event EventHandler<EventArgs<EnVCClassroom>> AfterModityValue;

        private void ClassroomEditFm_Load(object sender, EventArgs e)
        {
            if (Value != null)
            {
                Text = "编辑场地";
                NameTb.Text = Value.Name;
                IsShareCb.Checked = Value.IsShare;
                SequenceTb.Text = Value.Sequence;
            }
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void ClassroomEditFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            // For a new classroom, SolutionId comes from the current solution. When editing,
            // Value's properties are copied into v first, and the three edited fields are written
            // after.
            var v = new EnVCClassroom { SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId };
            if (Value != null)
                Value.CopyProperty(v);
            v.Name = NameTb.Text.Trim();
            v.IsShare = IsShareCb.Checked;
            v.Sequence = SequenceTb.Text.Trim();
            // Names are trimmed first, so a name of only spaces such as "  " counts as empty and
            // keeps the dialog open.
            if (string.IsNullOrEmpty(v.Name))
            {
                ExUI.ShowErrInfo("名称不可为空");
                e.Cancel = true;
                return;
            }
            var mng = WinFmApp.ClientBizLogic.BaseDataMng.ClassroomMng;
            if (Value == null)
            {
                var kt = mng.AddClassroom(v);
                // A null Key means the add failed. Otherwise Key is the object passed to
                // AfterAddValue.
                if (kt.Key == null)
                {
                    ExUI.ShowErrInfo("新增场地失败，信息：" + kt.Text);
                    e.Cancel = true;
                }
                else if (AfterAddValue != null)
                    AfterAddValue(this, new EventArgs<EnVCClassroom>(kt.Key));
            }
            else
            {
                var kt = mng.ModifyClassroom(v);
                if (!kt.Key)
                {
                    ExUI.ShowErrInfo("修改场地失败，信息：" + kt.Text);
                    e.Cancel = true;
                    return;
                }
                // 表格中的对象就地更新，调用方据此刷新当前行
                v.CopyProperty(Value);
                if (AfterModityValue != null)
                    AfterModityValue(this, new EventArgs<EnVCClassroom>(Value));
            }
        }
    }
}
