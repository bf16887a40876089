/*
 * Binds a list of T to a WinForms DataGridView. The constructor builds one column per attributed
 * property and restores the saved display order and widths from IConfig. It then hooks the width
 * and order change events so that later changes are saved again. The data always lives in a
 * private BindingList, which each Binding call replaces with a copy of the caller's items.
 * Current, selection and removal map grid row indices directly onto that list. GridCheckBind adds
 * a leading checkbox column whose checked set is kept apart from row selection, and the factory
 * creates plain bindings that share one exporter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using TorsaRen.Extend;
using TorsaRen.Framework.Config;

namespace TorsaRen.Framework.GridBind.WinForm {
    /// <summary>
    /// 列表绑定到表格
    /// </summary>
    public interface IGridViewBind<T> {
        void Binding(IList<T> data);

        void Binding(IList<T> data, string dataSourceName);

        T Current { get; set; }

        IList<T> DataSource { get; set; }

        string DataSourceName { get; }

        IList<T> SelectedObjects { get; }

        bool HasSelected { get; }

        bool IsOnlyOneSelect { get; }

        void Add(T item);

        void Remove();

        void Remove(IList<T> items);

        void Refresh();
    }

    /// <summary>
    /// 按 T 的 [GridBindColumn] 属性生成列并绑定列表；列的次序与宽度记在 IConfig 中(mode 区分同类型的不同表格)；右键菜单导出到 Excel
    /// </summary>
    public class GridViewBind<T> : IGridViewBind<T> {
        const string Section = "GridBind";
        /// <summary>
        /// This field is replaced rather than mutated by Binding, so a reference taken from
        /// DataSource before rebinding still points to the old list.
        /// </summary>
        BindingList<T> list = new BindingList<T>();
        /// <summary>
        /// While RestoreLayout is setting DisplayIndex and Width, this flag is true, so the change
        /// events those assignments raise do not save a half-restored layout.
        /// </summary>
        bool restoring;

        public GridViewBind(DataGridView grid, IConfig config, IBindToExcel toExcel, int mode = 0, IGridBindColumnMng columnMng = null) {
            Grid = grid;
            Config = config;
            ToExcel = toExcel;
            // The mode separates layouts of grids that show the same T; for example, T named
            // Shop.Order with mode 1 stores its layout under "Shop.Order_1".
            LayoutKey = typeof(T).FullName + "_" + mode;
            // Turning this off stops the grid from adding a column for every public property once
            // DataSource is set.
            Grid.AutoGenerateColumns = false;
            Grid.Columns.Clear();
            foreach (KeyValuePair<PropertyInfo, GridBindColumnAttribute> c in (columnMng ?? new GridBindColumnMngImplV1<T>()).ListColumns(typeof(T))) {
                Type t = c.Key.PropertyType;
                // Only a property of exactly type bool gets a checkbox; bool? falls through to a
                // text column.
                DataGridViewColumn column = t == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                column.Name = c.Key.Name;
                column.DataPropertyName = c.Key.Name;
                column.HeaderText = c.Value.Title ?? c.Key.Name;
                // A property without a setter is read-only regardless of the attribute.
                column.ReadOnly = c.Value.ReadOnly || !c.Key.CanWrite;
                if (c.Value.Width > 0) {
                    column.Width = c.Value.Width;
                }
                Grid.Columns.Add(column);
            }
            // The layout is restored before the save handlers are attached and before any data is
            // bound.
            RestoreLayout();
            Grid.ColumnWidthChanged += (s, e) => SaveLayout();
            Grid.ColumnDisplayIndexChanged += (s, e) => SaveLayout();
            Grid.DataSource = list;
            // The export entry is added only when an exporter is given and the grid has no menu
            // yet, so an existing menu gets no export item.
            if (ToExcel != null && Grid.ContextMenuStrip == null) {
                Grid.ContextMenuStrip = new ContextMenuStrip();
                Grid.ContextMenuStrip.Items.Add("导出到Excel...", null, (s, e) => ExportToExcel());
            }
        }

        public DataGridView Grid { get; private set; }

        public IConfig Config { get; private set; }

        public IBindToExcel ToExcel { get; private set; }

        public string LayoutKey { get; private set; }

        public void Binding(IList<T> data) {
            // Keeps the current DataSourceName.
            Binding(data, DataSourceName);
        }

        public virtual void Binding(IList<T> data, string dataSourceName) {
            DataSourceName = dataSourceName;
            // The items are copied into a new list, so later changes to the caller's list and to
            // the grid are not seen by each other. Null binds an empty list.
            list = new BindingList<T>(data == null ? new List<T>() : new List<T>(data));
            Grid.DataSource = list;
        }

        public T Current {
            get {
                DataGridViewRow row = Grid.CurrentRow;
                // The row index is used as the list index; no current row, or the new-row
                // placeholder past the end of the list, yields default(T).
                return row == null || row.Index >= list.Count ? default(T) : list[row.Index];
            }
            set {
                // 已在列表中则刷新并选中该行，否则以它替换当前行
                int i = list.IndexOf(value);
                if (i < 0) {
                    DataGridViewRow row = Grid.CurrentRow;
                    // With no usable current row, nothing is replaced and the selection stays
                    // where it was.
                    if (row == null || row.Index >= list.Count) {
                        return;
                    }
                    i = row.Index;
                    list[i] = value;
                } else {
                    // ResetItem repaints the row for an item that was changed in place.
                    list.ResetItem(i);
                }
                // Setting CurrentCell needs a visible column, so the first visible one is used; if
                // no column is visible, the row is not moved to.
                foreach (DataGridViewColumn c in Grid.Columns) {
                    if (c.Visible) {
                        Grid.CurrentCell = Grid.Rows[i].Cells[c.Index];
                        break;
                    }
                }
            }
        }

        public IList<T> DataSource {
            get { return list; }
            set { Binding(value, DataSourceName); }
        }

        public string DataSourceName { get; private set; }

        public IList<T> SelectedObjects {
            get { return GetSelected(); }
        }

        /// <summary>
        /// Merges the rows of selected cells with fully selected rows, without duplicates. Indices
        /// at or past the list count, such as the new-row placeholder, are dropped. The result is
        /// sorted by row index; for example, cells in rows 3 and 1 plus selected row 3 give list[1]
        /// and list[3].
        /// </summary>
        protected virtual IList<T> GetSelected() {
            List<int> rows = new List<int>();
            foreach (DataGridViewCell cell in Grid.SelectedCells) {
                if (!rows.Contains(cell.RowIndex) && cell.RowIndex < list.Count) {
                    rows.Add(cell.RowIndex);
                }
            }
            foreach (DataGridViewRow row in Grid.SelectedRows) {
                if (!rows.Contains(row.Index) && row.Index < list.Count) {
                    rows.Add(row.Index);
                }
            }
            rows.Sort();
            List<T> re = new List<T>();
            foreach (int i in rows) {
                re.Add(list[i]);
            }
            return re;
        }

        public bool HasSelected {
            // Each call rebuilds the whole selection list.
            get { return SelectedObjects.Count > 0; }
        }

        public bool IsOnlyOneSelect {
            get { return SelectedObjects.Count == 1; }
        }

        public void Add(T item) {
            list.Add(item);
            // Current locates the item through IndexOf and moves to its row.
            Current = item;
        }

        public void Remove() {
            // SelectedObjects calls the virtual GetSelected, so in GridCheckBind this removes the
            // checked items instead of the selected rows.
            Remove(SelectedObjects);
        }

        public void Remove(IList<T> items) {
            // Iterating a copy lets DataSource itself be passed in. BindingList.Remove removes the
            // first equal item for each entry.
            foreach (T item in new List<T>(items)) {
                list.Remove(item);
            }
        }

        public void Refresh() {
            // ResetBindings redraws every row after items were changed in place.
            list.ResetBindings();
        }

        /// <summary>
        /// Reads the stored string, formatted as "Name:DisplayIndex:Width" entries joined by ';'.
        /// </summary>
        void RestoreLayout() {
            if (Config == null) {
                return;
            }
            string value = Config.ReadString(Section, LayoutKey, null);
            if (string.IsNullOrEmpty(value)) {
                return;
            }
            restoring = true;
            try {
                foreach (string item in value.Split(';')) {
                    string[] v = item.Split(':');
                    int index, width;
                    // Entries with the wrong field count, an unknown column name or non-numeric
                    // parts are skipped, so entries for columns that no longer exist are ignored.
                    if (v.Length == 3 && Grid.Columns.Contains(v[0]) && int.TryParse(v[1], out index) && int.TryParse(v[2], out width)) {
                        // The index is clamped to the last position and the width raised to at
                        // least 5; with 4 columns, a stored index of 7 becomes 3 and a width of 2
                        // becomes 5.
                        Grid.Columns[v[0]].DisplayIndex = Math.Min(index, Grid.Columns.Count - 1);
                        Grid.Columns[v[0]].Width = Math.Max(width, 5);
                    }
                }
            } finally {
                restoring = false;
            }
        }

        /// <summary>
        /// Writes every column, hidden ones included; for example "Code:0:80;Name:1:120".
        /// </summary>
        void SaveLayout() {
            if (Config == null || restoring) {
                return;
            }
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewColumn c in Grid.Columns) {
                sb.Append(sb.Length == 0 ? "" : ";").Append(c.Name).Append(':').Append(c.DisplayIndex).Append(':').Append(c.Width);
            }
            Config.WriteString(Section, LayoutKey, sb.ToString());
        }

        /// <summary>
        /// Exports what the grid shows: visible bound columns in display order, header texts as the
        /// column names, and each cell's formatted text as a string.
        /// </summary>
        void ExportToExcel() {
            string fileName = ExIO.GetSaveFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", DataSourceName);
            // A null or empty file name ends the export without writing anything.
            if (string.IsNullOrEmpty(fileName)) {
                return;
            }
            DataTable table = new DataTable(string.IsNullOrEmpty(DataSourceName) ? typeof(T).Name : DataSourceName);
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in Grid.Columns) {
                // Columns without a DataPropertyName are left out, such as GridCheckBind's
                // checkbox column.
                if (c.Visible && !string.IsNullOrEmpty(c.DataPropertyName)) {
                    columns.Add(c);
                }
            }
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            foreach (DataGridViewColumn c in columns) {
                table.Columns.Add(c.HeaderText, typeof(string));
            }
            foreach (DataGridViewRow row in Grid.Rows) {
                // The new-row placeholder has no item and is skipped.
                if (row.IsNewRow) {
                    continue;
                }
                DataRow r = table.NewRow();
                for (int i = 0; i < columns.Count; i++) {
                    object v = row.Cells[columns[i].Index].FormattedValue;
                    r[i] = v == null ? string.Empty : v.ToString();
                }
                table.Rows.Add(r);
            }
            KeyText<bool> kt = ToExcel.DataTableToExcel(table, fileName);
            if (kt.Key) {
                ExUI.ShowInfo("已导出到文件：" + fileName);
            } else {
                ExUI.ShowErrInfo("导出失败，信息：" + kt.Text);
            }
        }
    }

    /// <summary>
    /// 带勾选列的表格绑定：SelectedObjects 为勾选的对象；Comparison 判断两对象是否同一(返回 0)
    /// </summary>
    public class GridCheckBind<T> : GridViewBind<T> {
        /// <summary>
        /// Checked objects are matched by Comparison or Equals rather than by row, so a check stays
        /// in place after rebinding if the new item compares equal.
        /// </summary>
        List<T> checkedItems = new List<T>();
        DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();

        /// <summary>
        /// Uses mode 0 and the default column manager.
        /// </summary>
        public GridCheckBind(DataGridView grid, IConfig config, IBindToExcel toExcel)
            : base(grid, config, toExcel) {
            checkColumn.Name = "_Check";
            checkColumn.HeaderText = "选择";
            checkColumn.Width = 40;
            // This column is inserted only after the base constructor has restored the layout, so
            // a stored "_Check" entry was skipped as an unknown column.
            Grid.Columns.Insert(0, checkColumn);
            // The checkbox column is unbound; its value is computed from checkedItems each time
            // the cell is formatted.
            Grid.CellFormatting += (s, e) => {
                if (e.ColumnIndex == checkColumn.Index && e.RowIndex >= 0 && e.RowIndex < DataSource.Count) {
                    e.Value = IndexOf(DataSource[e.RowIndex]) >= 0;
                }
            };
            // A click toggles the membership of the row's item in checkedItems.
            Grid.CellContentClick += (s, e) => {
                if (e.ColumnIndex == checkColumn.Index && e.RowIndex >= 0 && e.RowIndex < DataSource.Count) {
                    SetChecked(DataSource[e.RowIndex], IndexOf(DataSource[e.RowIndex]) < 0);
                }
            };
        }

        /// <summary>
        /// When this is null, Equals decides identity instead.
        /// </summary>
        public Comparison<T> Comparison { get; set; }

        /// <summary>
        /// Returns checked items that are present in DataSource, in list order; checked items not
        /// in the current list are omitted.
        /// </summary>
        protected override IList<T> GetSelected() {
            List<T> re = new List<T>();
            foreach (T item in DataSource) {
                if (IndexOf(item) >= 0) {
                    re.Add(item);
                }
            }
            return re;
        }

        /// <summary>
        /// This hides the base property. Through a GridViewBind&lt;T&gt; or IGridViewBind&lt;T&gt;
        /// reference the getter still reaches the overridden GetSelected, but this setter is not
        /// available.
        /// </summary>
        public new IList<T> SelectedObjects {
            get { return GetSelected(); }
            set {
                checkedItems = value == null ? new List<T>() : new List<T>(value);
                // Invalidate repaints the grid so CellFormatting shows the new checked set.
                Grid.Invalidate();
            }
        }

        public bool CurrentSelected {
            get { return Current != null && IndexOf(Current) >= 0; }
            set {
                if (Current != null) {
                    SetChecked(Current, value);
                }
            }
        }

        /// <summary>
        /// A linear search; its result index is what SetChecked removes by.
        /// </summary>
        int IndexOf(T item) {
            for (int i = 0; i < checkedItems.Count; i++) {
                if (Comparison != null ? Comparison(checkedItems[i], item) == 0 : Equals(checkedItems[i], item)) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Adds the item only if it is absent and removes it only if present, so the list never
        /// holds duplicates under the active comparison.
        /// </summary>
        void SetChecked(T item, bool value) {
            int i = IndexOf(item);
            if (value && i < 0) {
                checkedItems.Add(item);
            } else if (!value && i >= 0) {
                checkedItems.RemoveAt(i);
            }
            Grid.Invalidate();
        }
    }

    /// <summary>
    /// 以同一 IBindToExcel 创建表格绑定
    /// </summary>
    public class GridViewBindFactory {
        public GridViewBindFactory(IBindToExcel toExcel) {
            ToExcel = toExcel;
        }

        public IBindToExcel ToExcel { get; private set; }

        /// <summary>
        /// The binding is always created with mode 0, so two grids of the same T made here share
        /// one stored layout.
        /// </summary>
        public IGridViewBind<T> Bind<T>(IConfig config, DataGridView grid) {
            return new GridViewBind<T>(grid, config, ToExcel);
        }
    }
}
