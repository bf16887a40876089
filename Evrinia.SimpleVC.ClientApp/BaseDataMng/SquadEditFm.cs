/*
 * Edits one squad in a dialog, or adds a new one when Value is null. Load fills the grade list
 * and, when editing, fills the fields from Value. Closing with OK builds an EnVCSquad from the
 * fields and saves it through SquadMng. Any failure keeps the dialog open. On success the caller
 * learns of the change through AfterAddValue or AfterModityValue.
 */
using System;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    /// <summary>
    /// 新增或编辑班级：Value 为 null 时新增；保存成功后引发 AfterAddValue 或 AfterModityValue
    /// </summary>
    public partial class SquadEditFm : Form
    {
        public SquadEditFm()
        {
            InitializeComponent();
        }

        public EnVCSquadExView Value { get; set; }

        public event EventHandler<EventArgs<EnVCSquadExView>> AfterAddValue;
        public event EventHandler<EventArgs<EnVCSquadExView>> AfterModityValue;

        private void SquadEditFm_Load(object sender, EventArgs e)
        {
            foreach (EnVCGrade grade in WinFmApp.ClientBizLogic.BaseDataMng.GradeMng.ListGrade())
            {
                GradeCb.Items.Add(grade);
                // Preselects the grade whose AutoId matches the edited squad's GradeId. With no
                // match nothing is selected, and saving then gives GradeId 0.
                if (Value != null && grade.AutoId == Value.GradeId)
                    GradeCb.SelectedItem = grade;
            }
            if (Value != null)
            {
                Text = "编辑班级";
                NameTb.Text = Value.Name;
                ShortNameTb.Text = Value.ShortName;
                SequenceTb.Text = Value.Sequence;
            }
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void SquadEditFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, the close box and any other non-OK close skip saving entirely.
            if (DialogResult != DialogResult.OK)
                return;
            var v = new EnVCSquad { SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId };
            if (Value != null)
                Value.CopyProperty(v);
            v.Name = NameTb.Text.Trim();
            v.ShortName = ShortNameTb.Text.Trim();
            v.Sequence = SequenceTb.Text.Trim();
            // 未选年级时 GradeId 为 0
            v.GradeId = GradeCb.SelectedItem == null ? 0 : ((EnVCGrade)GradeCb.SelectedItem).AutoId;
            // The check runs after trimming, so a name of only spaces counts as empty. Setting
            // e.Cancel keeps the dialog open for correction.
            if (string.IsNullOrEmpty(v.Name))
            {
                ExUI.ShowErrInfo("名称不可为空");
                e.Cancel = true;
                return;
            }
            var mng = WinFmApp.ClientBizLogic.BaseDataMng.SquadMng;
            if (Value == null)
            {
                var kt = mng.AddSquad(v);
                // A null Key means the add failed. On success the returned squad is wrapped in an
                // EnVCSquadExView for the event.
                if (kt.Key == null)
                {
                    ExUI.ShowErrInfo("新增班级失败，信息：" + kt.Text);
                    e.Cancel = true;
                }
                else if (AfterAddValue != null)
                    AfterAddValue(this, new EventArgs<EnVCSquadExView>(new EnVCSquadExView(kt.Key)));
            }
            else
            {
                var kt = mng.ModifySquad(v);
                if (!kt.Key)
                {
                    ExUI.ShowErrInfo("修改班级失败，信息：" + kt.Text);
                    e.Cancel = true;
                    return;
                }
                // 表格中的对象就地更新，调用方据此刷新当前行
                v.CopyProperty(Value);
                // Value is the object the caller passed in, so the handler receives its own
                // instance, now updated from v.
                if (AfterModityValue != null)
                    AfterModityValue(this, new EventArgs<EnVCSquadExView>(Value));
            }
        }
    }
}
