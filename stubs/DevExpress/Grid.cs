// Stand-in for the grid and bars of DevExpress WinForms v22.2 (XtraGrid, XtraBars): only the
// members that OgrenciTakip calls. The grid is a DataGridView showing its DataSource through the
// columns of its MainView; the view reads and deletes the bound rows (DataTable or list).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// In this stub the grid is a WinForms DataGridView, so binding, selection and cell clicks
    /// follow DataGridView rules. The DevExpress GridControl is its own control, drawn and bound
    /// through its views.
    /// </summary>
    public class GridControl : DataGridView
    {
        private object dataSource;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public BaseView MainView { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        /// <summary>Each set binds anew, so a table whose columns changed shows them.</summary>
        public new object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                base.DataSource = null;
                CreateColumns((GridView)MainView);
                base.DataSource = value;
            }
        }

        /// <summary>The rows in the order the view shows them.</summary>
        internal IList BoundRows => dataSource is DataTable table ? table.DefaultView : dataSource as IList;

        // A view without columns shows every field of the source, as the real grid populates them.
        private void CreateColumns(GridView view)
        {
            Columns.Clear();
            AutoGenerateColumns = view.Columns.Count == 0;
            foreach (var column in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn gridColumn = column.ColumnEdit is RepositoryItemButtonEdit
                    ? new DataGridViewButtonColumn { Text = column.Caption, UseColumnTextForButtonValue = true }
                    : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                gridColumn.Name = column.Name;
                gridColumn.HeaderText = column.Caption;
                gridColumn.DataPropertyName = column.FieldName;
                gridColumn.Width = column.Width;
                gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit;
                gridColumn.Tag = column;
                Columns.Add(gridColumn);
            }
            if (view.OptionsView.ShowPreview && view.PreviewFieldName != null)
                Columns.Add(new DataGridViewTextBoxColumn
                {
                    HeaderText = view.PreviewFieldName,
                    DataPropertyName = view.PreviewFieldName,
                    Width = 600,
                    ReadOnly = true
                });
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (e.RowIndex >= 0 && Columns[e.ColumnIndex].Tag is GridColumn { ColumnEdit: RepositoryItemButtonEdit button })
            {
                ClearSelection();
                base.Rows[e.RowIndex].Selected = true;
                button.RaiseClick();
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    public class GridColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public RepositoryItem ColumnEdit { get; set; }
        public bool ShowUnboundExpressionMenu { get; set; }
        public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Both bodies are empty in this stub. The DevExpress view uses BeginInit and EndInit to
        /// hold back updates while it is set up.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public bool AutoCalcPreviewLineCount { get; set; }
        public bool ShowPreview { get; set; }
    }

    public class GridView : BaseView
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public string PreviewFieldName { get; set; }
        public int PreviewIndent { get; set; }
        public int PreviewLineCount { get; set; }
        public string ViewCaption { get; set; }
        public int ViewCaptionHeight { get; set; }

        public int RowCount => GridControl.BoundRows?.Count ?? 0;

        /// <summary>Null for a field that the row does not have.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GridControl.BoundRows[rowHandle];
            if (row is DataRowView dataRow)
                return dataRow.Row.Table.Columns.Contains(fieldName) ? dataRow[fieldName] : null;
            return row.GetType().GetProperty(fieldName)?.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column.FieldName);

        public int[] GetSelectedRows() =>
            GridControl.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();

        public void DeleteSelectedRows()
        {
            var rows = GridControl.BoundRows;
            foreach (var row in GetSelectedRows().Select(i => rows[i]).ToList())
            {
                if (row is DataRowView dataRow) dataRow.Delete();
                else rows.Remove(row);
            }
            GridControl.DataSource = GridControl.DataSource;
        }
    }
}

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }

    /// <summary>A progress bar in a status strip: EditValue is the percentage.</summary>
    public class BarEditItem : ToolStripProgressBar
    {
        /// <summary>
        /// In this stub EditValue can only be set, and only to something convertible to an int,
        /// which becomes the bar's position. The DevExpress BarEditItem stores any object and can
        /// be read back.
        /// </summary>
        public object EditValue { set => Value = Convert.ToInt32(value); }
        public BarItemVisibility Visibility { set => Visible = value != BarItemVisibility.Never; }
    }
}
