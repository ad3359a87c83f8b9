// Stand-in for DevExpress.XtraGrid: a GridControl shows the rows of its DataSource through the
// columns of its GridView in a DataGridView (virtual mode), edits cells with the columns'
// repository items and raises the view's events as the real grid does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class EmbeddedNavigator
    {
        public event NavigatorButtonClickEventHandler ButtonClick;

        internal bool RaiseButtonClick(object sender, NavigatorButtonType type)
        {
            var e = new NavigatorButtonClickEventArgs(new NavigatorButton(type));
            if (ButtonClick != null)
                ButtonClick(sender, e);
            return e.Handled;
        }
    }

    public class GridControl : EditorContainer, ISupportInitialize
    {
        /// <summary>
        /// The handle of the row in which a new row is typed.
        /// </summary>
        public const int NewItemRowHandle = -2147483647;

        private object _dataSource;
        private BaseView _mainView;
        private readonly ToolStrip _navigator;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
            };
            Controls.Add(Grid);
            ViewCollection = new ViewRepositoryCollection();
            RepositoryItems = new RepositoryItemCollection();
            EmbeddedNavigator = new EmbeddedNavigator();
            // The navigator here has only an Append (+) and a Remove (-) button, whereas the
            // embedded navigator of XtraGrid also has First, Prev, Next, Last, Edit, EndEdit and
            // CancelEdit buttons, among others.
            _navigator = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
            _navigator.Items.Add("+", null, (sender, e) => NavigatorClick(NavigatorButtonType.Append));
            _navigator.Items.Add("-", null, (sender, e) => NavigatorClick(NavigatorButtonType.Remove));
            Controls.Add(_navigator);
        }

        internal DataGridView Grid { get; private set; }

        public ViewRepositoryCollection ViewCollection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public EmbeddedNavigator EmbeddedNavigator { get; private set; }

        public bool UseEmbeddedNavigator
        {
            get { return _navigator.Visible; }
            set { _navigator.Visible = value; }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value != null)
                    value.GridControl = this;
            }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (_mainView != null)
                    _mainView.Populate();
            }
        }

        public BaseView GetViewAt(Point point)
        {
            return ClientRectangle.Contains(point) ? _mainView : null;
        }

        private void NavigatorClick(NavigatorButtonType type)
        {
            var view = _mainView as Views.Grid.GridView;
            if (view != null && !EmbeddedNavigator.RaiseButtonClick(this, type))
                view.NavigatorAction(type);
        }

        public void BeginInit() { }

        /// <summary>
        /// A data source set before the view (the designer's order) is shown once both are there.
        /// </summary>
        public void EndInit()
        {
            if (_mainView != null && _dataSource != null)
                _mainView.Populate();
        }
    }

    public class ViewRepositoryCollection : List<BaseView>
    {
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = true;
        }

        public bool AllowEdit { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class GridColumn : Component
    {
        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
            DisplayFormat = new FormatInfo();
            Width = 75;
        }

        private string _caption;

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                if (Shown != null)
                    Shown.HeaderText = value;
            }
        }

        /// <summary>
        /// The column that shows it in its view's grid.
        /// </summary>
        internal DataGridViewColumn Shown { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Visible and VisibleIndex are independent here, and VisibleIndex starts at 0. In XtraGrid
        /// a new or hidden column has VisibleIndex -1, and setting Visible to true gives the column
        /// a place among the shown ones.
        /// </summary>
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public string ToolTip { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }
        /// <summary>
        /// Only DateTime values use DisplayFormat.FormatString in this stub, and FormatType is
        /// ignored. XtraGrid also formats numeric values, following FormatType.
        /// </summary>
        public FormatInfo DisplayFormat { get; private set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
                Add(column);
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                _gridControl = value;
                OnGridControlChanged();
            }
        }

        internal virtual void Populate() { }
        protected virtual void OnGridControlChanged() { }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value, object oldValue)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
            OldValue = oldValue;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public object OldValue { get; private set; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            // Only the new handle is carried, while the args of XtraGrid also give
            // PrevFocusedRowHandle.
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None,
        RowCell,
        Column,
    }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public enum NewItemRowPosition
    {
        None,
        Top,
        Bottom,
    }

    public class GridOptionsView
    {
        /// <summary>
        /// EnableAppearanceOddRow, ShowIndicator, ColumnAutoWidth and ShowGroupPanel are only
        /// stored in this stub and change nothing shown. XtraGrid paints odd rows, the row
        /// indicator, auto-width columns and the group panel from them.
        /// </summary>
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ColumnAutoWidth { get; set; }
        /// <summary>
        /// Only Top adds a new item row in this stub, and Bottom gives none, whereas XtraGrid shows
        /// the row below the last data row.
        /// </summary>
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool ShowGroupPanel { get; set; }
    }

    /// <summary>
    /// These options are only stored in this stub, as are the customization, filter, find and menu
    /// options below. XtraGrid acts on them: keys moving focus, column moving, sorting, grouping,
    /// filter and find panels, and menus.
    /// </summary>
    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
        public bool EnterMoveNextColumn { get; set; }
        public bool UseTabKey { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool AllowSort { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; }
        public bool AllowFilterEditor { get; set; }
        public bool AllowMRUFilterList { get; set; }
    }

    public class GridOptionsFind
    {
        public bool AllowFindPanel { get; set; }
        public bool ShowCloseButton { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
    }

    public class GridViewAppearances
    {
        public DevExpress.XtraScheduler.UI.AppearanceObject OddRow { get; private set; } = new DevExpress.XtraScheduler.UI.AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public GridOptionsBehavior()
        {
            Editable = true;
        }

        public bool Editable { get; set; }
    }

    public class GridOptionsSelection
    {
        /// <summary>
        /// EnableAppearanceFocusedCell and UseIndicatorForSelection are only stored; of this class,
        /// only MultiSelect reaches the grid, in Populate. XtraGrid applies all three.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool MultiSelect { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    /// <summary>
    /// A row handle is the row's place in the grid as shown (after sorting); GetDataSourceRowIndex
    /// gives its index in the data source list.
    /// </summary>
    public class GridView : BaseView
    {
        private DataGridView _grid;
        private IList _list;
        private List<int> _order = new List<int>();
        private int _focused = -1;
        private bool _populating;
        private object _pendingValue;
        private int _pendingRow = -1;
        private GridColumn _pendingColumn;
        private Tuple<GridColumn, object> _pendingNewItem;

        public GridView()
        {
            Columns = new GridColumnCollection();
            SortInfo = new GridColumnSortInfoCollection();
            OptionsView = new GridOptionsView();
            OptionsNavigation = new GridOptionsNavigation();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsBehavior = new GridOptionsBehavior();
            OptionsSelection = new GridOptionsSelection();
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsNavigation OptionsNavigation { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsFilter OptionsFilter { get; private set; } = new GridOptionsFilter();
        public GridOptionsFind OptionsFind { get; private set; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; private set; } = new GridOptionsMenu();
        public GridViewAppearances Appearance { get; private set; } = new GridViewAppearances();
        public string NewItemRowText { get; set; }

        /// <summary>
        /// Writes the layout: each column's place, visibility and width, and the sorting.
        /// </summary>
        public void SaveLayoutToXml(string file)
        {
            // The file is this stub's own small XML of Column and Sort elements, not the layout
            // format that XtraGrid's serializer writes, so layout files do not carry over between
            // the two.
            CaptureWidths();
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(file)));
            new XElement("Layout",
                Columns.Select(c => new XElement("Column",
                    new XAttribute("FieldName", c.FieldName ?? ""),
                    new XAttribute("Visible", c.Visible),
                    new XAttribute("VisibleIndex", c.VisibleIndex),
                    new XAttribute("Width", c.Width))),
                SortInfo.Select(i => new XElement("Sort",
                    new XAttribute("FieldName", i.Column.FieldName ?? ""),
                    new XAttribute("Order", i.SortOrder)))).Save(file);
        }

        /// <summary>
        /// Reads a layout that SaveLayoutToXml wrote; columns not named in it stay as they are.
        /// </summary>
        public void RestoreLayoutFromXml(string file)
        {
            XElement layout = XDocument.Load(file).Root;
            foreach (XElement saved in layout.Elements("Column"))
            {
                GridColumn column = Columns.FirstOrDefault(c => c.FieldName == (string)saved.Attribute("FieldName"));
                if (column == null)
                    continue;
                column.Visible = (bool)saved.Attribute("Visible");
                column.VisibleIndex = (int)saved.Attribute("VisibleIndex");
                column.Width = (int)saved.Attribute("Width");
            }
            SortInfo.Clear();
            foreach (XElement sort in layout.Elements("Sort"))
            {
                GridColumn column = Columns.FirstOrDefault(c => c.FieldName == (string)sort.Attribute("FieldName"));
                if (column != null)
                    SortInfo.Add(new GridColumnSortInfo(column, (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)sort.Attribute("Order"))));
            }
            if (GridControl != null)
                Populate();
        }

        private void CaptureWidths()
        {
            if (_grid == null)
                return;
            foreach (DataGridViewColumn shown in _grid.Columns)
            {
                var column = (GridColumn)shown.Tag;
                column.Width = shown.Width;
                column.VisibleIndex = shown.DisplayIndex;
            }
        }

        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;

        protected override void OnGridControlChanged()
        {
            if (_grid != null || GridControl == null)
                return;
            _grid = GridControl.Grid;
            _grid.CellValueNeeded += (s, e) => e.Value = HandleOf(e.RowIndex) == GridControl.NewItemRowHandle
                ? (e.ColumnIndex == 0 ? NewItemRowText : null) : GetCellValue(HandleOf(e.RowIndex), (GridColumn)_grid.Columns[e.ColumnIndex].Tag);
            _grid.CellValuePushed += (s, e) =>
            {
                // A value typed into the new item row is posted once its editor has closed.
                if (HandleOf(e.RowIndex) == GridControl.NewItemRowHandle)
                    _pendingNewItem = Tuple.Create((GridColumn)_grid.Columns[e.ColumnIndex].Tag, e.Value);
                else
                    PostValue(HandleOf(e.RowIndex), (GridColumn)_grid.Columns[e.ColumnIndex].Tag, e.Value);
            };
            _grid.CellEndEdit += (s, e) =>
            {
                Tuple<GridColumn, object> pending = _pendingNewItem;
                _pendingNewItem = null;
                if (pending != null)
                    PostValue(GridControl.NewItemRowHandle, pending.Item1, pending.Item2);
            };
            _grid.CellFormatting += OnCellFormatting;
            _grid.CellBeginEdit += OnCellBeginEdit;
            _grid.EditingControlShowing += (s, e) =>
            {
                // The new item row's editor opens empty, whatever its prompt.
                if (HandleOf(_grid.CurrentCell.RowIndex) == GridControl.NewItemRowHandle)
                    e.Control.Text = "";
                if (ShownEditor != null)
                    ShownEditor(this, EventArgs.Empty);
            };
            _grid.CellValidating += OnCellValidating;
            _grid.DataError += (s, e) => e.ThrowException = false;
            _grid.CurrentCellChanged += (s, e) => { if (!_populating) SetFocused(_grid.CurrentCell == null ? -1 : HandleOf(_grid.CurrentCell.RowIndex), false); };
            _grid.SelectionChanged += (s, e) => { if (!_populating && SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs()); };
        }

        internal override void Populate()
        {
            if (_list is IBindingList)
                ((IBindingList)_list).ListChanged -= OnListChanged;
            _list = ListBindingHelper.GetList(GridControl.DataSource) as IList;
            if (_list is IBindingList)
                ((IBindingList)_list).ListChanged += OnListChanged;
            if (Columns.Count == 0 && _list != null)
                PopulateColumns();

            _populating = true;
            _grid.Rows.Clear();
            _grid.Columns.Clear();
            foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                Type type = GetFieldType(column);
                DataGridViewColumn gridColumn = type == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                gridColumn.Name = column.Name ?? column.FieldName;
                gridColumn.HeaderText = column.Caption ?? column.FieldName;
                gridColumn.Width = column.Width;
                gridColumn.ToolTipText = column.ToolTip;
                gridColumn.ValueType = type;
                gridColumn.Tag = column;
                column.Shown = gridColumn;
                _grid.Columns.Add(gridColumn);
            }
            _grid.ReadOnly = !OptionsBehavior.Editable;
            _grid.MultiSelect = OptionsSelection.MultiSelect;
            _populating = false;
            _focused = -1;
            RefreshData();
        }

        private void PopulateColumns()
        {
            Type itemType = ListBindingHelper.GetListItemType(_list);
            if (itemType == typeof(string) || itemType.IsPrimitive)
            {
                Columns.Add(new GridColumn { FieldName = "Column", Caption = "Column", Visible = true, Width = 200 });
                return;
            }
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(itemType))
                Columns.Add(new GridColumn { FieldName = property.Name, Caption = property.Name, Visible = true, VisibleIndex = Columns.Count });
        }

        private Type GetFieldType(GridColumn column)
        {
            if (_list == null || column.FieldName == "Column")
                return typeof(object);
            PropertyDescriptor property = TypeDescriptor.GetProperties(ListBindingHelper.GetListItemType(_list))[column.FieldName];
            return property == null ? typeof(object) : property.PropertyType;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (!_populating)
                RefreshData();
        }

        /// <summary>
        /// Reads the rows again from the data source, in the order of SortInfo.
        /// </summary>
        public void RefreshData()
        {
            if (_grid == null)
                return;
            _order = Enumerable.Range(0, _list == null ? 0 : _list.Count).ToList();
            // Only the first SortInfo entry with an order is applied, whereas XtraGrid sorts by
            // every entry in turn.
            GridColumnSortInfo sort = SortInfo.FirstOrDefault(s => s.SortOrder != ColumnSortOrder.None);
            if (sort != null)
            {
                _order = _order.OrderBy(i => GetValue(_list[i], sort.Column) as IComparable).ToList();
                if (sort.SortOrder == ColumnSortOrder.Descending)
                    _order.Reverse();
            }
            _populating = true;
            int focused = _focused;
            _grid.RowCount = _order.Count + NewItemRowCount;
            _populating = false;
            _grid.Invalidate();
            SetFocused(_order.Count == 0 ? -1 : Math.Max(0, Math.Min(focused, _order.Count - 1)), true);
        }

        /// <summary>
        /// The row at the top in which a new row is typed (NewItemRowPosition.Top).
        /// </summary>
        private int NewItemRowCount
        {
            get { return OptionsView.NewItemRowPosition == NewItemRowPosition.Top && _list != null ? 1 : 0; }
        }

        private int HandleOf(int rowIndex)
        {
            return rowIndex < NewItemRowCount ? GridControl.NewItemRowHandle : rowIndex - NewItemRowCount;
        }

        private int IndexOf(int rowHandle)
        {
            return rowHandle == GridControl.NewItemRowHandle ? (NewItemRowCount > 0 ? 0 : -1) : rowHandle + NewItemRowCount;
        }

        public void RefreshRow(int rowHandle)
        {
            if (IsValid(rowHandle))
                _grid.InvalidateRow(IndexOf(rowHandle));
        }

        public void RefreshRowCell(int rowHandle, GridColumn column)
        {
            DataGridViewColumn gridColumn = GridColumnOf(column);
            if (IsValid(rowHandle) && gridColumn != null)
                _grid.InvalidateCell(gridColumn.Index, IndexOf(rowHandle));
        }

        private bool IsValid(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _order.Count;
        }

        private DataGridViewColumn GridColumnOf(GridColumn column)
        {
            return _grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
        }

        /// <summary>
        /// No focus is -1 here, whereas XtraGrid reports GridControl.InvalidRowHandle,
        /// int.MinValue, when no row is focused.
        /// </summary>
        public int FocusedRowHandle
        {
            get { return _focused; }
            set { SetFocused(value, false); }
        }

        private void SetFocused(int rowHandle, bool raiseAlways)
        {
            if (!IsValid(rowHandle) && !(rowHandle == GridControl.NewItemRowHandle && NewItemRowCount > 0))
                rowHandle = -1;
            int previous = _focused;
            _focused = rowHandle;
            if (rowHandle != -1 && _grid.Columns.Count > 0 && (_grid.CurrentCell == null || _grid.CurrentCell.RowIndex != IndexOf(rowHandle)))
            {
                _populating = true;
                DataGridViewColumn first = _grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible);
                _grid.CurrentCell = _grid[_grid.CurrentCell == null ? first.Index : _grid.CurrentCell.ColumnIndex, IndexOf(rowHandle)];
                _populating = false;
            }
            if ((raiseAlways || previous != rowHandle) && FocusedRowChanged != null)
                FocusedRowChanged(this, new FocusedRowChangedEventArgs(rowHandle));
        }

        public void MoveFirst()
        {
            FocusedRowHandle = 0;
        }

        /// <summary>
        /// A list index that is not shown gives -1 here (List.IndexOf), whereas XtraGrid gives
        /// GridControl.InvalidRowHandle.
        /// </summary>
        public int GetRowHandle(int listSourceRowIndex)
        {
            return _order.IndexOf(listSourceRowIndex);
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return IsValid(rowHandle) ? _order[rowHandle] : -1;
        }

        public object GetRow(int rowHandle)
        {
            return IsValid(rowHandle) ? _list[_order[rowHandle]] : null;
        }

        /// <summary>
        /// The selected rows; without a selection, the focused one.
        /// </summary>
        public int[] GetSelectedRows()
        {
            int[] rows = _grid.SelectedCells.Cast<DataGridViewCell>().Select(c => HandleOf(c.RowIndex)).Where(IsValid).Distinct().OrderBy(r => r).ToArray();
            return rows.Length > 0 ? rows : (_focused >= 0 ? new[] { _focused } : new int[0]);
        }

        private static object GetValue(object row, GridColumn column)
        {
            if (column.FieldName == "Column")
                return row;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[column.FieldName];
            return property == null ? null : property.GetValue(row);
        }

        private object GetCellValue(int rowHandle, GridColumn column)
        {
            return IsValid(rowHandle) ? GetValue(GetRow(rowHandle), column) : null;
        }

        /// <summary>
        /// Writes the value into the row's field and raises CellValueChanged, as a user's edit does.
        /// </summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            PostValue(rowHandle, column, value);
        }

        private void PostValue(int rowHandle, GridColumn column, object value)
        {
            if (rowHandle == GridControl.NewItemRowHandle)
            {
                // A value typed into the new item row makes a new row of it.
                rowHandle = AddRow();
                if (rowHandle < 0)
                    return;
            }
            object row = GetRow(rowHandle);
            if (row == null)
                return;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[column.FieldName];
            object oldValue = property.GetValue(row);
            if (value != null && !property.PropertyType.IsInstanceOfType(value))
                value = TypeDescriptor.GetConverter(property.PropertyType).ConvertFrom(null, System.Globalization.CultureInfo.CurrentCulture, value.ToString());
            property.SetValue(row, value);
            RefreshRow(rowHandle);
            if (CellValueChanged != null)
                CellValueChanged(this, new CellValueChangedEventArgs(rowHandle, column, value, oldValue));
        }

        /// <summary>
        /// Posts the value of the open editor into its cell.
        /// </summary>
        public void CloseEditor()
        {
            if (_pendingColumn != null)
            {
                GridColumn column = _pendingColumn;
                _pendingColumn = null;
                PostValue(_pendingRow, column, _pendingValue);
            }
            if (_grid != null && _grid.IsCurrentCellInEditMode)
                _grid.EndEdit();
        }

        public void UpdateCurrentRow()
        {
            // In this stub this only repaints the focused row, whereas UpdateCurrentRow in
            // XtraGrid also validates the row and saves its edits to the data source.
            RefreshRow(_focused);
        }

        public void AddNewRow()
        {
            AddRow();
        }

        private int AddRow()
        {
            if (_list == null)
                return -1;
            var bindingList = _list as IBindingList;
            object row = bindingList != null && bindingList.AllowNew ? bindingList.AddNew() : null;
            if (row == null)
                _list.Add(Activator.CreateInstance(ListBindingHelper.GetListItemType(_list)));
            var editable = row as ICancelAddNew;
            if (editable != null)
                editable.EndNew(_list.Count - 1);
            RefreshData();
            FocusedRowHandle = GetRowHandle(_list.Count - 1);
            return FocusedRowHandle;
        }

        internal void NavigatorAction(NavigatorButtonType type)
        {
            if (type == NavigatorButtonType.Append)
            {
                var e = new CancelEventArgs();
                if (ShowingEditor != null)
                    ShowingEditor(this, e);
                if (!e.Cancel)
                    AddNewRow();
            }
            else if (type == NavigatorButtonType.Remove && IsValid(_focused))
                _list.RemoveAt(_order[_focused]);
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            DataGridView.HitTestInfo hit = _grid.HitTest(point.X, point.Y);
            var info = new GridHitInfo { RowHandle = hit.RowIndex < 0 ? hit.RowIndex : HandleOf(hit.RowIndex) };
            // Only data cells are classified here, so a column header gives None with no column.
            // XtraGrid reports GridHitTest.Column and the column for a header.
            if (hit.Type == DataGridViewHitTestType.Cell)
            {
                info.HitTest = GridHitTest.RowCell;
                info.Column = (GridColumn)_grid.Columns[hit.ColumnIndex].Tag;
            }
            return info;
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (HandleOf(e.RowIndex) == GridControl.NewItemRowHandle)
                return;
            var column = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
            var imageCombo = column.ColumnEdit as RepositoryItemImageComboBox;
            var popup = column.ColumnEdit as RepositoryItemPopupContainerEdit;
            if (imageCombo != null)
            {
                var item = imageCombo.Items.FirstOrDefault(i => Equals(i.Value, e.Value));
                e.Value = item == null ? (e.Value == null ? "" : e.Value.ToString()) : item.Description;
                e.FormattingApplied = true;
            }
            else if (popup != null)
            {
                e.Value = popup.GetDisplayText(e.Value);
                e.FormattingApplied = true;
            }
            else if (e.Value is DateTime && !string.IsNullOrEmpty(column.DisplayFormat.FormatString))
            {
                e.Value = ((DateTime)e.Value).ToString(column.DisplayFormat.FormatString);
                e.FormattingApplied = true;
            }
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var column = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
            if (!column.OptionsColumn.AllowEdit)
            {
                e.Cancel = true;
                return;
            }
            object dataSource = GridControl.DataSource;
            var showing = new CancelEventArgs();
            if (ShowingEditor != null)
                ShowingEditor(this, showing);
            if (column.OptionsColumn.ReadOnly)
            {
                // A read-only editor is shown, but takes no value.
                e.Cancel = true;
                if (!showing.Cancel && ShownEditor != null)
                    ShownEditor(this, EventArgs.Empty);
                return;
            }
            bool reloaded = !ReferenceEquals(dataSource, GridControl.DataSource);
            if (showing.Cancel || reloaded || column.ColumnEdit is RepositoryItemLookUpEdit
                || column.ColumnEdit is RepositoryItemImageComboBox || column.ColumnEdit is RepositoryItemPopupContainerEdit)
            {
                // Editing in a reloaded grid or with a drop-down editor goes on after this event.
                e.Cancel = true;
                if (!showing.Cancel)
                    _grid.BeginInvoke(new Action(() => EditWithRepositoryItem(HandleOf(e.RowIndex), column, reloaded)));
            }
        }

        private void EditWithRepositoryItem(int rowHandle, GridColumn column, bool reloaded)
        {
            DataGridViewColumn gridColumn = GridColumnOf(column);
            if (IndexOf(rowHandle) < 0 || IndexOf(rowHandle) >= _grid.RowCount || gridColumn == null)
                return;
            FocusedRowHandle = rowHandle;
            Rectangle cell = _grid.GetCellDisplayRectangle(gridColumn.Index, IndexOf(rowHandle), false);
            object value = GetCellValue(rowHandle, column);
            var lookUp = column.ColumnEdit as RepositoryItemLookUpEdit;
            var imageCombo = column.ColumnEdit as RepositoryItemImageComboBox;
            var popup = column.ColumnEdit as RepositoryItemPopupContainerEdit;
            if (lookUp != null)
            {
                var editor = new LookUpEdit(lookUp) { DropDownStyle = ComboBoxStyle.DropDownList, Bounds = cell };
                if (!lookUp.RaiseQueryPopUp(editor))
                    return;
                editor.DisplayMember = lookUp.DisplayMember;
                editor.ValueMember = lookUp.ValueMember;
                editor.DataSource = lookUp.DataSource;
                ShowDropDown(editor, lookUp, rowHandle, column, value, () => { editor.SelectedIndex = -1; if (value != null) editor.SelectedValue = value; },
                    () => editor.SelectedValue);
            }
            else if (imageCombo != null)
            {
                var editor = new ImageComboBoxEdit(imageCombo) { DropDownStyle = ComboBoxStyle.DropDownList, Bounds = cell };
                editor.Items.AddRange(imageCombo.Items.ToArray());
                ShowDropDown(editor, imageCombo, rowHandle, column, value, () => editor.SelectedIndex = imageCombo.Items.FindIndex(i => Equals(i.Value, value)),
                    () => ((DevExpress.XtraEditors.Controls.ImageComboBoxItem)editor.SelectedItem).Value);
            }
            else if (popup != null)
            {
                var editor = new PopupContainerEdit(popup);
                if (!popup.RaiseQueryPopUp(editor))
                    return;
                editor.ShowPopup(_grid.PointToScreen(new Point(cell.Left, cell.Bottom)));
                object result = popup.RaiseQueryResultValue(editor, value);
                if (!Equals(result, value))
                    PostEditorValue(editor, popup, rowHandle, column, result);
            }
            else if (reloaded)
            {
                _grid.CurrentCell = _grid[gridColumn.Index, IndexOf(rowHandle)];
                _grid.BeginEdit(true);
            }
        }

        /// <summary>
        /// Opens the drop-down on the cell's value (select) and posts the one picked (selected).
        /// </summary>
        private void ShowDropDown(ComboBox editor, RepositoryItem item, int rowHandle, GridColumn column, object value, Action select, Func<object> selected)
        {
            _grid.Controls.Add(editor);
            select();
            editor.SelectionChangeCommitted += (s, e) =>
            {
                object result = selected();
                if (!Equals(result, value))
                    PostEditorValue(editor, item, rowHandle, column, result);
            };
            editor.DropDownClosed += (s, e) => _grid.BeginInvoke(new Action(() => { _grid.Controls.Remove(editor); editor.Dispose(); }));
            editor.Focus();
            editor.DroppedDown = true;
        }

        /// <summary>
        /// The editor's value changed: EditValueChanged first, then the value is posted (unless the
        /// handler has posted it already by closing the editor).
        /// </summary>
        private void PostEditorValue(object editor, RepositoryItem item, int rowHandle, GridColumn column, object value)
        {
            _pendingRow = rowHandle;
            _pendingColumn = column;
            _pendingValue = value;
            item.RaiseEditValueChanged(editor);
            CloseEditor();
        }

        private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!_grid.IsCurrentCellInEditMode || ValidatingEditor == null)
                return;
            var args = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(e.FormattedValue);
            ValidatingEditor(this, args);
            if (!args.Valid)
            {
                e.Cancel = true;
                _grid.Rows[e.RowIndex].ErrorText = args.ErrorText;
            }
            else
                _grid.Rows[e.RowIndex].ErrorText = null;
        }
    }
}
