/*
 * Query-condition editors and the panel that runs queries from them. Each editor turns its input
 * into a WhereNode, or null when nothing is entered, and raises WhereChanged on each edit. The
 * panel hooks WhereChanged of its direct child editors and restarts a timer on each change. When
 * the timer fires or DoQuery is called, the panel gathers every non-null node into a WhereList and
 * raises Query. With a WhereRem set, it also restores and saves the last used conditions as text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorsaRen.Extend;

namespace TorsaRen.Framework.Criterion {
    /// <summary>
    /// 查询条件编辑控件：左边标题(Text)，右边输入；BindProperty 为条件所比较的属性
    /// </summary>
    public abstract class WhereCtlBase : UserControl {
        Label label = new Label();

        protected WhereCtlBase() {
            // The label docks left with a width set by TextSectionLength, and the editor added
            // later fills the rest.
            label.Dock = DockStyle.Left;
            label.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(label);
            TextSectionLength = 60;
        }

        public string BindProperty { get; set; }

        public WhereContentAlignment TextAlign {
            // Only MiddleRight is mapped through; every other alignment reads and writes as
            // MiddleLeft.
            get { return label.TextAlign == ContentAlignment.MiddleRight ? WhereContentAlignment.MiddleRight : WhereContentAlignment.MiddleLeft; }
            set { label.TextAlign = value == WhereContentAlignment.MiddleRight ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }

        /// <summary>
        /// 标题部分的宽度
        /// </summary>
        public int TextSectionLength {
            get { return label.Width; }
            set { label.Width = value; }
        }

        public override string Text {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public event EventHandler<WhereNodeEventArgs> WhereChanged;

        /// <summary>
        /// 当前条件；未输入时为 null
        /// </summary>
        public abstract WhereNode GetWhereNode();

        /// <summary>
        /// 显示条件 node（GetWhereNode 的结果）
        /// </summary>
        public abstract void SetWhereNode(WhereNode node);

        protected void AddEditor(Control editor) {
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
            // Docking is laid out from the back of the z-order to the front. Bringing the fill
            // editor to the front makes it take only the space the left-docked label leaves.
            editor.BringToFront();
        }

        protected void OnWhereChanged() {
            if (WhereChanged != null) {
                // The event carries the control's current node, which is null when the input is
                // empty.
                WhereChanged(this, new WhereNodeEventArgs(GetWhereNode()));
            }
        }
    }

    /// <summary>
    /// 文字条件：属性包含所输入的文字
    /// </summary>
    public class WhereCtlString : WhereCtlBase {
        TextBox box = new TextBox();

        public WhereCtlString() {
            AddEditor(box);
            box.TextChanged += (s, e) => OnWhereChanged();
        }

        public override WhereNode GetWhereNode() {
            // Text is trimmed, so input of only spaces counts as no condition.
            string v = box.Text.Trim();
            // The node is always a contains match, never an exact one.
            return v.Length == 0 ? null : new WhereNodeString(BindProperty, v, true);
        }

        public override void SetWhereNode(WhereNode node) {
            // The node must be a WhereNodeString, or the cast throws InvalidCastException. Setting
            // the text also raises WhereChanged.
            box.Text = ((WhereNodeString)node).Value;
        }
    }

    /// <summary>
    /// 日期条件：勾选后比较当天
    /// </summary>
    public class WhereCtlDate : WhereCtlBase {
        DateTimePicker picker = new DateTimePicker();

        public WhereCtlDate() {
            picker.ShowCheckBox = true;
            picker.Checked = false;
            picker.Format = DateTimePickerFormat.Short;
            AddEditor(picker);
            picker.ValueChanged += (s, e) => OnWhereChanged();
        }

        public override WhereNode GetWhereNode() {
            // WhereNodeDate drops the time part of the picker value, so only the day is compared.
            return picker.Checked ? new WhereNodeDate(BindProperty, picker.Value) : null;
        }

        public override void SetWhereNode(WhereNode node) {
            picker.Value = ((WhereNodeDate)node).Value;
            picker.Checked = true;
        }
    }

    /// <summary>
    /// 是否条件：三态，不确定时不作条件
    /// </summary>
    public class WhereCtlBoolean : WhereCtlBase {
        CheckBox box = new CheckBox();

        public WhereCtlBoolean() {
            box.ThreeState = true;
            box.CheckState = CheckState.Indeterminate;
            AddEditor(box);
            box.CheckStateChanged += (s, e) => OnWhereChanged();
        }

        public override WhereNode GetWhereNode() {
            // Indeterminate means no condition; Checked and Unchecked give true and false.
            return box.CheckState == CheckState.Indeterminate ? null : new WhereNodeBoolean(BindProperty, box.Checked);
        }

        public override void SetWhereNode(WhereNode node) {
            box.CheckState = ((WhereNodeBoolean)node).Value ? CheckState.Checked : CheckState.Unchecked;
        }
    }

    /// <summary>
    /// 代码下拉条件：首次显示时由 LoadItems 装入各项，第一项"(全部)"表示不作条件
    /// </summary>
    public class WhereCtlCodeCb_Int : WhereCtlBase {
        ComboBox box = new ComboBox();
        /// <summary>
        /// False until the items have been loaded, and while false, selection changes raise no
        /// WhereChanged.
        /// </summary>
        bool loaded;

        public WhereCtlCodeCb_Int() {
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            AddEditor(box);
            box.SelectedIndexChanged += (s, e) => { if (loaded) OnWhereChanged(); };
        }

        public WhereCtlCodeCb_Int ParentItem { get; set; }

        public event EventHandler<WhereCodeEventArgsInt> LoadItems;

        public WhereAtomInt WhereAtom {
            get {
                KeyText<long> item = box.SelectedItem as KeyText<long>;
                // The "(全部)" entry is a plain string, so the cast gives null and the atom is
                // disabled with CompareValue 0.
                return new WhereAtomInt() { Enabled = item != null, CompareValue = item == null ? 0 : item.Key };
            }
        }

        public override WhereNode GetWhereNode() {
            WhereAtomInt atom = WhereAtom;
            return atom.Enabled ? new WhereNodeInt(BindProperty, atom.CompareValue) : null;
        }

        public override void SetWhereNode(WhereNode node) {
            foreach (object item in box.Items) {
                // Items are matched by code; if several share the code, the last one stays
                // selected. Before loading, the list is empty and nothing gets selected.
                if (item is KeyText<long> && ((KeyText<long>)item).Key == ((WhereNodeInt)node).Value) {
                    box.SelectedItem = item;
                }
            }
        }

        protected override void OnCreateControl() {
            base.OnCreateControl();
            // Items load once, and only when a LoadItems handler is attached.
            if (loaded || LoadItems == null) {
                return;
            }
            WhereCodeEventArgsInt e = new WhereCodeEventArgsInt();
            LoadItems(this, e);
            // The "all" entry goes first, so index 0 always means no condition.
            box.Items.Add("(全部)");
            foreach (KeyText<long> item in e.Value) {
                box.Items.Add(item);
            }
            // 装入时选中"(全部)"不是条件改变，不引发 WhereChanged(窗体 Load 之前就会装入)
            box.SelectedIndex = 0;
            loaded = true;
        }
    }

    /// <summary>
    /// 查询面板：收集其中各条件控件的条件，引发 Query；条件改变 QuerySleep 毫秒后自动查询。
    /// 给出 WhereRem 时，所在窗体下次打开时显示并查询上次所用的条件
    /// </summary>
    public class WhereControlPanel : Panel {
        /// <summary>
        /// Delays the query after an edit. Each change restarts the timer, so several keystrokes
        /// within QuerySleep give a single query.
        /// </summary>
        Timer timer = new Timer();
        IWhereRem whereRem;
        /// <summary>
        /// Text of the conditions last saved or restored, used to skip saving when nothing changed.
        /// </summary>
        string remembered = string.Empty;

        public WhereControlPanel() {
            QuerySleep = 500;
            timer.Tick += (s, e) => DoQuery();
        }

        /// <summary>
        /// 记住的查询条件，键为 窗体名.面板名；设置时显示其中的默认条件并查询
        /// </summary>
        public IWhereRem WhereRem {
            get { return whereRem; }
            set {
                whereRem = value;
                // The key uses the form and panel names, so the panel must already be on a form
                // when this is set. If several items are marked default, the last one's conditions
                // end up shown.
                foreach (WhereRemItem item in whereRem.ListItems(RemKey)) {
                    if (item.IsDefault) {
                        remembered = WhereListApply.ListToString(item.Where);
                        // Filling the editors raises WhereChanged and starts the timer. The
                        // DoQuery call right after stops it, so only one query runs.
                        SetWhere(this, item.Where);
                    }
                }
                DoQuery();
            }
        }

        string RemKey {
            get { return FindForm().Name + "." + Name; }
        }

        /// <summary>
        /// 缺省返回条数
        /// </summary>
        public int DefaultResults { get; set; }

        public int QuerySleep { get; set; }

        public event EventHandler<WhereEventArgs> Query;

        public void DoQuery() {
            // Stopping the timer first keeps a pending delayed query from firing again after this
            // one.
            timer.Stop();
            WhereList where = new WhereList();
            Collect(this, where);
            string text = WhereListApply.ListToString(where);
            // The conditions are saved only when their text differs from what was last saved or
            // restored, so repeating the same query writes nothing.
            if (whereRem != null && text != remembered) {
                remembered = text;
                whereRem.Save(new WhereRemItem(new EnWhereRemItem() { Key = RemKey, Name = "上次查询条件", Value = text, IsDefault = true }));
            }
            if (Query != null) {
                Query(this, new WhereEventArgs(where));
            }
        }

        protected override void OnControlAdded(ControlEventArgs e) {
            base.OnControlAdded(e);
            // Only direct children are hooked. Editors inside nested containers are still
            // collected by Collect, but their edits do not start the timer.
            if (e.Control is WhereCtlBase) {
                ((WhereCtlBase)e.Control).WhereChanged += (s, a) => {
                    timer.Stop();
                    // A Windows Forms timer interval must be positive, so a zero or negative
                    // QuerySleep becomes 1 ms.
                    timer.Interval = Math.Max(1, QuerySleep);
                    timer.Start();
                };
            }
        }

        /// <summary>
        /// Walks the control tree in Controls order. Editors are treated as leaves and their
        /// children are not searched; all other controls are searched recursively.
        /// </summary>
        static void Collect(Control parent, WhereList where) {
            foreach (Control c in parent.Controls) {
                WhereCtlBase ctl = c as WhereCtlBase;
                WhereNode node = ctl == null ? null : ctl.GetWhereNode();
                if (node != null) {
                    where.Add(node);
                }
                if (ctl == null) {
                    Collect(c, where);
                }
            }
        }

        static void SetWhere(Control parent, WhereList where) {
            foreach (Control c in parent.Controls) {
                WhereCtlBase ctl = c as WhereCtlBase;
                if (ctl == null) {
                    SetWhere(c, where);
                    continue;
                }
                foreach (WhereNode node in where) {
                    // Property names are compared exactly. Every node for the property is applied
                    // in turn, so the last one shown wins.
                    if (node.Property == ctl.BindProperty) {
                        ctl.SetWhereNode(node);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
