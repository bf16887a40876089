/*
 * Works like the course dialog, but for a grade with only a name and a sequence. Load fills the
 * two boxes from Value when editing. An OK close builds a new EnVCGrade stamped with the current
 * solution's AutoId, copies Value over it, overlays the trimmed text and saves through GradeMng. A
 * failed check or save cancels the close so the user can correct the input.
 */
using System;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    /// <summary>
    /// 新增或编辑年级：Value 为 null 时新增；保存成功后引发 AfterAddValue 或 AfterModityValue
    /// </summary>
    public partial class GradeEditFm : Form
    {
        public GradeEditFm()
        {
            InitializeComponent();
        }

        public EnVCGrade Value { get; set; }

        public event EventHandler<EventArgs<EnVCGrade>> AfterAddValue;
        public event EventHandler<EventArgs<EnVCGrade>> AfterModityValue;

        private void GradeEditFm_Load(object sender, EventArgs e)
        {
            if (Value != null)
            {
                Text = "编辑年级";
                NameTb.Text = Value.Name;
                SequenceTb.Text = Value.Sequence;
            }
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void GradeEditFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close saves.
            if (DialogResult != DialogResult.OK)
                return;
            var v = new EnVCGrade { SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId };
            if (Value != null)
                Value.CopyProperty(v);
            v.Name = NameTb.Text.Trim();
            v.Sequence = SequenceTb.Text.Trim();
            // Spaces alone count as empty, because the check runs after Trim.
            if (string.IsNullOrEmpty(v.Name))
            {
                ExUI.ShowErrInfo("名称不可为空");
                e.Cancel = true;
                return;
            }
            var mng = WinFmApp.ClientBizLogic.BaseDataMng.GradeMng;
            if (Value == null)
            {
                // Key is the saved grade, or null on failure; the event passes Key rather than v.
                var kt = mng.AddGrade(v);
                if (kt.Key == null)
                {
                    ExUI.ShowErrInfo("新增年级失败，信息：" + kt.Text);
                    e.Cancel = true;
                }
                else if (AfterAddValue != null)
                    AfterAddValue(this, new EventArgs<EnVCGrade>(kt.Key));
            }
            else
            {
                var kt = mng.ModifyGrade(v);
                // On failure Value is left as it was, because the copy-back below runs only after
                // a successful ModifyGrade.
                if (!kt.Key)
                {
                    ExUI.ShowErrInfo("修改年级失败，信息：" + kt.Text);
                    e.Cancel = true;
                    return;
                }
                // 表格中的对象就地更新，调用方据此刷新当前行
                v.CopyProperty(Value);
                if (AfterModityValue != null)
                    AfterModityValue(this, new EventArgs<EnVCGrade>(Value));
            }
        }
    }
}
