// Stand-in for the DevExpress grid (no registry serves DevExpress): a DataGridView bound to a
// DataTable, with a GridView that exposes its rows by handle and raises FocusedRowChanged.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows a bound table in a read-only, single-row-select DataGridView. Its MainView supplies
    /// column captions and visibility after each binding. Binding and current-cell changes both
    /// call CheckFocusedRow, which raises FocusedRowChanged only when the current row index differs
    /// from the last one seen.
    /// </summary>
    public class GridControl : DataGridView
    {
        private GridView mainView;

        public GridControl()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            MultiSelect = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public GridView MainView
        {
            get { return mainView; }
            set { mainView = value; mainView.GridControl = this; }
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            foreach (GridColumn column in mainView.Columns)
            {
                DataGridViewColumn shown = Columns[column.FieldName];
                if (shown != null)
                {
                    shown.Visible = column.Visible;
                    shown.HeaderText = column.Caption;
                }
            }
            mainView.CheckFocusedRow();
        }

        protected override void OnCurrentCellChanged(System.EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            mainView?.CheckFocusedRow();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Row handles are the grid's row indices; -1 is no row.
    /// </summary>
    public class GridView : Component
    {
        private int focusedRowHandle = -1;

        public GridControl GridControl { get; set; }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public int DataRowCount
        {
            get { return GridControl.Rows.Count; }
        }

        public int FocusedRowHandle
        {
            get { return GridControl.CurrentCell == null ? -1 : GridControl.CurrentCell.RowIndex; }
            set
            {
                if (value < 0 || value >= DataRowCount)
                    GridControl.CurrentCell = null;
                else
                    GridControl.CurrentCell = GridControl.Rows[value].Cells.Cast<DataGridViewCell>().First(cell => cell.OwningColumn.Visible);
                CheckFocusedRow();
            }
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (rowHandle < 0 || rowHandle >= DataRowCount)
                return null;
            return ((DataRowView)GridControl.Rows[rowHandle].DataBoundItem)[column.FieldName];
        }

        internal void CheckFocusedRow()
        {
            int handle = FocusedRowHandle;
            if (handle != focusedRowHandle)
            {
                focusedRowHandle = handle;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>
    /// These event arguments carry nothing, unlike DevExpress's, which give the previous and new
    /// focused row handles.
    /// </summary>
    public class FocusedRowChangedEventArgs : System.EventArgs
    {
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName]
        {
            get { return Find(column => column.FieldName == fieldName); }
        }
    }
}
