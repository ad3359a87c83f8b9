// Stand-in for DevExpress.XtraGrid: a GridControl shows its DataSource through the columns of its
// GridView in a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        private object _dataSource;
        private BaseView _mainView;

        public GridControl()
        {
            Grid = new DataGridView();
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.RowHeadersVisible = false;
            Controls.Add(Grid);
            ViewCollection = new ViewRepositoryCollection();
        }

        internal DataGridView Grid { get; private set; }

        public ViewRepositoryCollection ViewCollection { get; private set; }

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

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ViewRepositoryCollection : List<BaseView>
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
    }

    public class GridColumn : Component
    {
        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
            Width = 75;
        }

        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public string ToolTip { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
                Add(column);
        }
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
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// A row handle is the row's place in the grid as shown; GetDataSourceRowIndex gives its index
    /// in the data source list.
    /// </summary>
    public class GridView : BaseView
    {
        private object _editOldValue;
        private DataGridView _hooked;

        public GridView()
        {
            Columns = new GridColumnCollection();
        }

        public GridColumnCollection Columns { get; private set; }

        public event CellValueChangedEventHandler CellValueChanged;

        protected override void OnGridControlChanged()
        {
            if (_hooked != null || GridControl == null)
                return;
            _hooked = GridControl.Grid;
            _hooked.CellBeginEdit += (s, e) => _editOldValue = _hooked[e.ColumnIndex, e.RowIndex].Value;
            _hooked.CellValueChanged += (s, e) =>
            {
                // Only a user's edit of a cell; SetRowCellValue raises the event itself.
                if (e.RowIndex < 0 || !_hooked.IsCurrentCellInEditMode)
                    return;
                GridColumn column = (GridColumn)_hooked.Columns[e.ColumnIndex].Tag;
                RaiseCellValueChanged(e.RowIndex, column, _hooked[e.ColumnIndex, e.RowIndex].Value, _editOldValue);
            };
        }

        internal override void Populate()
        {
            DataGridView grid = GridControl.Grid;
            grid.DataSource = null;
            grid.Columns.Clear();
            foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                var gridColumn = new DataGridViewTextBoxColumn();
                gridColumn.Name = column.Name ?? column.FieldName;
                gridColumn.DataPropertyName = column.FieldName;
                gridColumn.HeaderText = column.Caption;
                gridColumn.Width = column.Width;
                gridColumn.ToolTipText = column.ToolTip;
                gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit;
                gridColumn.Tag = column;
                grid.Columns.Add(gridColumn);
            }
            grid.DataSource = GridControl.DataSource;
        }

        public object GetRow(int rowHandle)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Grid.Rows.Count)
                return null;
            return GridControl.Grid.Rows[rowHandle].DataBoundItem;
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            object row = GetRow(rowHandle);
            IList list = row == null ? null : ListBindingHelper.GetList(GridControl.DataSource) as IList;
            return list == null ? -1 : list.IndexOf(row);
        }

        /// <summary>
        /// Writes the value into the row's field and raises CellValueChanged, as a user's edit does.
        /// </summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null)
                return;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[column.FieldName];
            object oldValue = property.GetValue(row);
            property.SetValue(row, value);
            GridControl.Grid.InvalidateRow(rowHandle);
            RaiseCellValueChanged(rowHandle, column, value, oldValue);
        }

        private void RaiseCellValueChanged(int rowHandle, GridColumn column, object value, object oldValue)
        {
            if (CellValueChanged != null)
                CellValueChanged(this, new CellValueChangedEventArgs(rowHandle, column, value, oldValue));
        }
    }
}
