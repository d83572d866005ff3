// Stand-in for DevExpress.XtraGrid, .Views.Base, .Views.Grid and .Columns (commercial, not served): a grid over
// System.Windows.Forms.DataGridView that shows the view's columns (FieldName, Caption, VisibleIndex), binds any
// IEnumerable as a list, reports focused/selected rows, raises the view's events and hosts button column editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridEmbeddedNavigator
    {
        public System.Windows.Forms.Padding Margin { get; set; }
    }

    public class GridViewCollection : List<BaseView> { }

    public class GridRepositoryItemCollection : List<RepositoryItem> { }

    public class GridControl : DataGridView, ISupportInitialize
    {
        object source;
        BaseView mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 30;
        }

        public GridEmbeddedNavigator EmbeddedNavigator { get; } = new GridEmbeddedNavigator();
        public GridViewCollection ViewCollection { get; } = new GridViewCollection();
        public GridRepositoryItemCollection RepositoryItems { get; } = new GridRepositoryItemCollection();
        public BaseView DefaultView => MainView;
        GridView View => mainView as GridView;

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null && value.GridControl != this) value.GridControl = this; }
        }

        /// <summary>The object set; the grid shows it as a list (an IEnumerable is copied into a List).</summary>
        public new object DataSource
        {
            get => source;
            set { bool same = ReferenceEquals(value, source); source = value; Rebind(same); }
        }

        public void RefreshDataSource() => Rebind(true);

        void Rebind(bool keepRow)
        {
            int row = keepRow && CurrentRow != null ? CurrentRow.Index : 0;   // a new source focuses its first row, as DevExpress does
            View?.BuildColumns();
            var list = AsList(source);
            if (list != null) (BindingContext?[list] as CurrencyManager)?.Refresh();   // Mono keeps the position of a list that shrank
            base.DataSource = null;
            base.DataSource = list;
            row = Math.Min(row, Rows.Count - 1);   // a removed last row moves the focus to the new last row
            if (row >= 0 && View != null) View.FocusedRowHandle = row;
        }

        static object AsList(object value)
        {
            if (value == null || value is IList || value is IListSource || !(value is IEnumerable items)) return value;
            var type = value.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                ?.GetGenericArguments()[0] ?? typeof(object);
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
            foreach (var item in items) list.Add(item);
            return list;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => View?.BuildColumns();

        internal GridColumn ColumnAt(int index) => index >= 0 && index < Columns.Count ? Columns[index].Tag as GridColumn : null;

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.RowIndex >= 0) View?.RaiseRowClick(new RowClickEventArgs(e, e.RowIndex));
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            View?.RaiseShowingEditor(e);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            base.OnDataError(false, e);
        }

        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            base.OnRowPrePaint(e);
            if (View == null || !RowHeadersVisible || e.RowIndex < 0) return;
            var args = new RowIndicatorCustomDrawEventArgs(e.RowIndex);
            View.RaiseCustomDrawRowIndicator(args);
            var header = Rows[e.RowIndex].HeaderCell;
            if (args.Info.DisplayText != null && !Equals(header.Value, args.Info.DisplayText)) header.Value = args.Info.DisplayText;
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            var col = ColumnAt(e.ColumnIndex);
            if (col == null || e.RowIndex < 0 || View == null) return;
            if (Columns[e.ColumnIndex] is DataGridViewButtonColumn && string.IsNullOrEmpty(Convert.ToString(e.Value)))
            {
                var b = (RepositoryItemButtonEdit)col.ColumnEdit;
                e.Value = b.Buttons.Count > 0 && !string.IsNullOrEmpty(b.Buttons[0].Caption) ? b.Buttons[0].Caption : "...";
            }
            var args = new RowCellStyleEventArgs(e.RowIndex, col, Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            View.RaiseRowCellStyle(args);
            if (args.Appearance.Options.UseBackColor) e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = args.Appearance.BackColor;
            if (args.Appearance.Options.UseForeColor) e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = args.Appearance.ForeColor;
        }

        /// <summary>A button cell raises its repository item's Click with a ButtonEdit holding the cell's text as sender;
        /// text the handler sets on it (also later, after an await) is written back to the cell.</summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (e.RowIndex < 0 || !(Columns[e.ColumnIndex] is DataGridViewButtonColumn) || !(ColumnAt(e.ColumnIndex)?.ColumnEdit is RepositoryItemButtonEdit item)) return;
            int row = e.RowIndex, column = e.ColumnIndex;
            var edit = new ButtonEdit { Text = Convert.ToString(Rows[row].Cells[column].Value) };
            edit.TextChanged += (s, a) =>
            {
                if (row < Rows.Count && column < Columns.Count) Rows[row].Cells[column].Value = edit.Text;
            };
            item.RaiseClick(edit);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public string Name { get; set; }

        public GridControl GridControl
        {
            get => grid;
            set { grid = value; if (value != null && value.MainView != this) value.MainView = this; }
        }

        public void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue) { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class IndicatorInfo
    {
        public bool IsRowIndicator { get; internal set; }
        public string DisplayText { get; set; }
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle) { RowHandle = rowHandle; Info = new IndicatorInfo { IsRowIndicator = true }; }
        public int RowHandle { get; }
        public IndicatorInfo Info { get; }
    }

    public class GridOptionsView
    {
        internal Action Changed;
        bool showIndicator = true;
        /// <summary>
        /// ShowGroupPanel is stored but nothing reads it, so no group panel ever appears here,
        /// while DevExpress shows the group panel above the column headers whenever this is true,
        /// which is its default.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get => showIndicator; set { showIndicator = value; Changed?.Invoke(); } }
    }

    /// <summary>
    /// EnableColumnMenu is only stored and no header menu exists here, whereas DevExpress opens a
    /// column menu on a right-click of a header while it is true.
    /// </summary>
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; }
    public class GridOptionsDetail { public bool EnableMasterViewMode { get; set; } = true; }
    public class GridViewAppearances { public AppearanceObject HeaderPanel { get; } = new AppearanceObject(); }

    /// <summary>The rows-and-columns view of a GridControl: its columns, options, events and row queries.</summary>
    public class GridView : BaseView
    {
        int indicatorWidth;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView.Changed = () => BuildColumns();
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public int DetailHeight { get; set; }
        public int IndicatorWidth { get => indicatorWidth; set { indicatorWidth = value; BuildColumns(); } }

        public event RowClickEventHandler RowClick;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event CancelEventHandler ShowingEditor;

        internal void RaiseRowClick(RowClickEventArgs e) => RowClick?.Invoke(this, e);
        internal void RaiseRowCellStyle(RowCellStyleEventArgs e) => RowCellStyle?.Invoke(this, e);
        internal void RaiseCustomDrawRowIndicator(RowIndicatorCustomDrawEventArgs e) => CustomDrawRowIndicator?.Invoke(this, e);
        internal void RaiseShowingEditor(CancelEventArgs e) => ShowingEditor?.Invoke(this, e);

        public int RowCount => GridControl?.Rows.Count ?? 0;
        public object GetFocusedRow() => GridControl?.CurrentRow?.DataBoundItem;

        public int[] GetSelectedRows()
        {
            var g = GridControl;
            if (g == null) return new int[0];
            var rows = g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            return rows.Length == 0 && g.CurrentRow != null ? new[] { g.CurrentRow.Index } : rows;
        }

        public int TopRowIndex
        {
            get => GridControl?.FirstDisplayedScrollingRowIndex ?? 0;
            set { var g = GridControl; if (g != null && value >= 0 && value < g.Rows.Count) g.FirstDisplayedScrollingRowIndex = value; }
        }

        public int FocusedRowHandle
        {
            get => GridControl?.CurrentRow?.Index ?? int.MinValue;
            set
            {
                var g = GridControl;
                if (g == null || value < 0 || value >= g.Rows.Count || g.Columns.Count == 0) return;
                var cell = g.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) g.CurrentCell = cell;
                g.ClearSelection();
                g.Rows[value].Selected = true;
            }
        }

        public override void EndInit() => BuildColumns();

        /// <summary>Creates the grid's columns from the visible GridColumns in VisibleIndex order.</summary>
        internal void BuildColumns()
        {
            var g = GridControl;
            if (g == null) return;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            if (indicatorWidth > 0) g.RowHeadersWidth = Math.Max(4, indicatorWidth);
            var wanted = Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            if (g.Columns.Count == wanted.Count && wanted.Select((c, i) => g.Columns[i].Tag == c).All(x => x)) return;
            g.Columns.Clear();
            foreach (var col in wanted)
            {
                DataGridViewColumn dc = col.ColumnEdit is RepositoryItemButtonEdit && !(col.ColumnEdit is RepositoryItemComboBox) && !(col.ColumnEdit is RepositoryItemSpinEdit)
                    ? new DataGridViewButtonColumn()
                    : col.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                dc.Name = col.Name;
                dc.Tag = col;
                dc.HeaderText = col.Caption;
                dc.DataPropertyName = col.FieldName;
                // Header clicks never sort here and AllowSort is not read, while a DevExpress grid
                // view sorts a column on a header click by default.
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                dc.ReadOnly = !col.OptionsColumn.AllowEdit || col.OptionsColumn.ReadOnly;
                dc.MinimumWidth = Math.Max(2, col.MinWidth);
                if (col.Width > 0) dc.FillWeight = col.Width;
                if (col.DisplayFormat.FormatType != FormatType.None) dc.DefaultCellStyle.Format = col.DisplayFormat.FormatString;
                if (col.AppearanceCell.Options.UseTextOptions) dc.DefaultCellStyle.Alignment = col.AppearanceCell.TextOptions.ToGridAlignment();
                var header = col.AppearanceHeader.Options.UseTextOptions ? col.AppearanceHeader : Appearance.HeaderPanel.Options.UseTextOptions ? Appearance.HeaderPanel : null;
                if (header != null) dc.HeaderCell.Style.Alignment = header.TextOptions.ToGridAlignment();
                col.GridViewColumn = dc;
                g.Columns.Add(dc);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Offers only AddRange, Count, the indexer and enumeration, whereas the DevExpress collection
    /// also has Add, Remove and ColumnByFieldName.
    /// </summary>
    public class GridColumnCollection : IEnumerable
    {
        readonly GridView view;
        readonly List<GridColumn> columns = new List<GridColumn>();
        internal GridColumnCollection(GridView view) { this.view = view; }
        public int Count => columns.Count;
        public GridColumn this[int index] => columns[index];
        public void AddRange(GridColumn[] range) { columns.AddRange(range); view.BuildColumns(); }
        public IEnumerator GetEnumerator() => columns.GetEnumerator();
    }

    public class GridColumnOptions
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool ReadOnly { get; set; }
    }

    public class GridColumnFilterOptions
    {
        /// <summary>
        /// These filter options are only stored and no filter UI appears here, while DevExpress
        /// offers a filter dropdown from a column header when AllowFilter is true.
        /// </summary>
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumn
    {
        string caption;
        internal DataGridViewColumn GridViewColumn;

        public string Name { get; set; }
        public string FieldName { get; set; }
        /// <summary>
        /// Visible is a plain flag here, false by default and independent of VisibleIndex. In
        /// DevExpress the two are linked: a VisibleIndex of -1 hides the column, and making a
        /// column visible gives it an index.
        /// </summary>
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        /// <summary>
        /// MaxWidth is stored but never applied, while in DevExpress a positive MaxWidth keeps the
        /// column from growing wider.
        /// </summary>
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridColumnOptions OptionsColumn { get; } = new GridColumnOptions();
        public GridColumnFilterOptions OptionsFilter { get; } = new GridColumnFilterOptions();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public string Caption
        {
            get => caption;
            set { caption = value; if (GridViewColumn != null) GridViewColumn.HeaderText = value; }
        }
    }
}
