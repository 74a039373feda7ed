// Stand-in for DevExpress.XtraGrid (the DevExpress WinForms suite is served by no registry): the grid
// control shows its view's columns in a Windows Forms DataGridView bound to the data source. Only the
// members that the program calls are here.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control
    {
        private readonly DataGridView _grid = new DataGridView();
        private GridView _mainView;
        private object _dataSource;

        public GridControl()
        {
            _grid.Dock = DockStyle.Fill;
            _grid.AutoGenerateColumns = false;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            Controls.Add(_grid);
        }

        public GridView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                _mainView.GridControl = this;
                RefreshColumns();
            }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (_mainView != null && _mainView.Columns.Count == 0)
                {
                    _mainView.PopulateColumns();
                }
                RefreshColumns();
            }
        }

        /// <summary>Shows the view's visible columns over the data source.</summary>
        internal void RefreshColumns()
        {
            _grid.DataSource = null;
            _grid.Columns.Clear();
            if (_mainView != null)
            {
                foreach (GridColumn column in _mainView.Columns)
                {
                    if (!column.Visible) continue;
                    _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = column.FieldName, DataPropertyName = column.FieldName, HeaderText = column.Caption });
                }
                _grid.AutoSizeColumnsMode = _mainView.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            }
            _grid.DataSource = _dataSource;
        }
    }

    public class GridSummaryItem
    {
        private readonly GridColumn _column;

        internal GridSummaryItem(GridColumn column)
        {
            _column = column;
        }

        public SummaryItemType SummaryType { get; set; }

        /// <summary>The summary computed from the rows of the grid's data source.</summary>
        public object SummaryValue
        {
            get
            {
                DataTable table = _column.View == null || _column.View.GridControl == null ? null : _column.View.GridControl.DataSource as DataTable;
                // Only a Sum over a DataTable data source gives a value in this stub; other
                // summary types such as Count or Average, and any other data source, give null,
                // whereas DevExpress computes them.
                if (SummaryType != SummaryItemType.Sum || table == null || !table.Columns.Contains(_column.FieldName)) return null;
                decimal sum = 0;
                foreach (DataRow dr in table.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted && dr[_column.FieldName] != DBNull.Value)
                    {
                        sum += Convert.ToDecimal(dr[_column.FieldName]);
                    }
                }
                return sum;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        private readonly GridView _view;
        private bool _columnAutoWidth;

        internal GridOptionsView(GridView view)
        {
            _view = view;
        }

        public bool ColumnAutoWidth
        {
            get { return _columnAutoWidth; }
            set { _columnAutoWidth = value; _view.Refresh(); }
        }
    }

    public class GridView : Component
    {
        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView = new GridOptionsView(this);
        }

        public GridControl GridControl { get; internal set; }

        public GridColumnCollection Columns { get; private set; }

        public GridOptionsView OptionsView { get; private set; }

        /// <summary>Clears the columns and creates a visible one for each field of the data source; settings of the old columns are lost.</summary>
        public void PopulateColumns()
        {
            // Only a DataTable source creates columns in this stub, and with any other source the
            // old columns stay; DevExpress also populates from lists and other bindable sources.
            DataTable table = GridControl == null ? null : GridControl.DataSource as DataTable;
            if (table == null) return;
            Columns.Clear();
            foreach (DataColumn dc in table.Columns)
            {
                Columns.Add(new GridColumn { FieldName = dc.ColumnName, Caption = dc.ColumnName, Visible = true });
            }
            Refresh();
        }

        internal void Refresh()
        {
            if (GridControl != null) GridControl.RefreshColumns();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private string _caption = "";
        private bool _visible;

        public GridColumn()
        {
            SummaryItem = new GridSummaryItem(this);
        }

        internal GridView View { get; set; }

        public string FieldName { get; set; }

        public GridSummaryItem SummaryItem { get; private set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; if (View != null) View.Refresh(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; if (View != null) View.Refresh(); }
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView _view;

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn column in this)
                {
                    if (string.Equals(column.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return column;
                }
                return null;
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = _view;
            base.InsertItem(index, item);
        }
    }
}
