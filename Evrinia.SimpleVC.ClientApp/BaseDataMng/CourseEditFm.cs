/*
 * Edits one course in a dialog. Load copies an existing Value into the text boxes. Closing with OK
 * builds a fresh EnVCCourse from Value's properties plus the trimmed inputs, then saves it through
 * CourseMng. Any failure sets e.Cancel so the dialog stays open with the user's text, and only a
 * successful save raises AfterAddValue or AfterModityValue.
 */
using System;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    /// <summary>
    /// 新增或编辑科目：Value 为 null 时新增；保存成功后引发 AfterAddValue 或 AfterModityValue
    /// </summary>
    public partial class CourseEditFm : Form
    {
        public CourseEditFm()
        {
            InitializeComponent();
        }

        public EnVCCourse Value { get; set; }

        public event EventHandler<EventArgs<EnVCCourse>> AfterAddValue;
        public event EventHandler<EventArgs<EnVCCourse>> AfterModityValue;

        private void CourseEditFm_Load(object sender, EventArgs e)
        {
            if (Value != null)
            {
                Text = "编辑科目";
                NameTb.Text = Value.Name;
                ShortNameTb.Text = Value.ShortName;
                SequenceTb.Text = Value.Sequence;
            }
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void CourseEditFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel or any other close skips saving entirely.
            if (DialogResult != DialogResult.OK)
                return;
            var v = new EnVCCourse { SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId };
            if (Value != null)
                Value.CopyProperty(v);
            v.Name = NameTb.Text.Trim();
            v.ShortName = ShortNameTb.Text.Trim();
            v.Sequence = SequenceTb.Text.Trim();
            // The check runs after trimming, so a name made only of spaces is rejected too.
            if (string.IsNullOrEmpty(v.Name))
            {
                ExUI.ShowErrInfo("名称不可为空");
                e.Cancel = true;
                return;
            }
            var mng = WinFmApp.ClientBizLogic.BaseDataMng.CourseMng;
            if (Value == null)
            {
                // AddCourse hands back the saved course in Key, or null on failure; the event
                // carries that returned object, not v.
                var kt = mng.AddCourse(v);
                if (kt.Key == null)
                {
                    ExUI.ShowErrInfo("新增科目失败，信息：" + kt.Text);
                    e.Cancel = true;
                }
                else if (AfterAddValue != null)
                    AfterAddValue(this, new EventArgs<EnVCCourse>(kt.Key));
            }
            else
            {
                var kt = mng.ModifyCourse(v);
                // Returning here, before the copy-back, leaves Value unchanged when the modify
                // fails.
                if (!kt.Key)
                {
                    ExUI.ShowErrInfo("修改科目失败，信息：" + kt.Text);
                    e.Cancel = true;
                    return;
                }
                // 表格中的对象就地更新，调用方据此刷新当前行
                v.CopyProperty(Value);
                if (AfterModityValue != null)
                    AfterModityValue(this, new EventArgs<EnVCCourse>(Value));
            }
        }
    }
}
