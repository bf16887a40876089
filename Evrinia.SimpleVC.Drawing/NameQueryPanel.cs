/*
 * Hosts a label, a name box and a query button, and turns Enter in the box, a button click,
 * optional typing and optional control load into one Query event with the trimmed text. Every path
 * goes through DoQuery, so subscribers get the same argument however the query started.
 */
using System;
using System.Windows.Forms;

namespace Evrinia.SimpleVC.Drawing {
    /// <summary>
    /// 名称查询的参数
    /// </summary>
    public class QueryEventArgs : EventArgs {
        public QueryEventArgs(string value) {
            Value = value;
        }

        /// <summary>
        /// 输入的名称（已去掉首尾空白）
        /// </summary>
        public string Value { get; private set; }
    }

    /// <summary>
    /// 按名称查询的面板：输入名称后回车或点"查询"引发 Query
    /// </summary>
    public class NameQueryPanel : UserControl {
        TextBox NameTb = new TextBox();
        Button QueryBtn = new Button();

        public NameQueryPanel() {
            var label = new Label() { Text = "名称：", AutoSize = true, Left = 8, Top = 18 };
            NameTb.SetBounds(56, 14, 200, 21);
            QueryBtn.SetBounds(264, 13, 66, 23);
            QueryBtn.Text = "查询";
            QueryBtn.Click += (s, e) => DoQuery();
            NameTb.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) DoQuery(); };
            // With this flag on, setting NameValue from code also raises Query, because assigning
            // Text fires TextChanged.
            NameTb.TextChanged += (s, e) => { if (IsAutoDoQuery_TextChanged) DoQuery(); };
            Controls.AddRange(new Control[] { label, NameTb, QueryBtn });
            // Querying on load is on by default; callers clear it before the control loads to skip
            // the first query.
            IsAutoDoQuery_Load = true;
        }

        /// <summary>
        /// 加载时自动查询
        /// </summary>
        public bool IsAutoDoQuery_Load { get; set; }
        /// <summary>
        /// 名称改变时自动查询
        /// </summary>
        public bool IsAutoDoQuery_TextChanged { get; set; }

        public string NameValue {
            get { return NameTb.Text; }
            set { NameTb.Text = value; }
        }

        public event EventHandler<QueryEventArgs> Query;

        public void DoQuery() {
            // Nothing happens when no handler is attached; the value is trimmed, so "  abc "
            // arrives as "abc" and whitespace-only input as an empty string.
            if (Query != null) Query(this, new QueryEventArgs(NameValue.Trim()));
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // The DesignMode check lets the load-time query run only at run time, not when the
            // control is shown in a designer.
            if (IsAutoDoQuery_Load && !DesignMode) DoQuery();
        }
    }
}
