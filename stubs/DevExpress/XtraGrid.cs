// Stand-in for DevExpress XtraGrid (no registry here serves DevExpress): a GridControl that is a
// Windows Forms DataGridView showing its DataSource through the visible columns of its GridView.
// Row handles are the displayed row positions. Looks (appearance, menus, grouping, summaries,
// sorting) are kept as set and do no more, but that a grouped column is not shown among the columns.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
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
    /// Maps the XtraGrid surface onto one DataGridView. Setting DataSource rebuilds its columns
    /// from the main GridView, and CreateColumn turns combo repository items into combo columns.
    /// GridView reads rows and selection back through its GridControl property, which has to be set
    /// before those members are used.
    /// </summary>
    public class GridControl : DataGridView
    {
        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataError += (s, e) => e.ThrowException = false;
            // The shared combo editor starts empty on an empty cell, not on the last value picked.
            EditingControlShowing += (s, e) =>
            {
                if (e.Control is ComboBox && CurrentCell.Value is DBNull) ((ComboBox)e.Control).SelectedIndex = -1;
            };
        }

        public BaseView MainView { get; set; }
        public BaseView DefaultView { get { return MainView; } }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        // Setting the data source (again) rebinds the grid through the main view's columns.
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                base.DataSource = null;
                Columns.Clear();
                GridView oView = MainView as GridView;
                DataView odvSource = value as DataView;
                if (oView != null)
                {
                    MultiSelect = oView.OptionsSelection.MultiSelect;
                    // Columns that the view groups by are no columns of the rows.
                    List<GridColumn> oGrouped = oView.SortInfo.Take(oView.GroupCount).Select(i => i.Column).ToList();
                    foreach (GridColumn oCol in oView.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                    {
                        if (oGrouped.Contains(oCol)) continue;
                        // A view column whose field is missing from a DataView source is left out
                        // here, whereas XtraGrid keeps it and shows it with empty cells.
                        if (odvSource != null && !odvSource.Table.Columns.Contains(oCol.FieldName)) continue;
                        Columns.Add(CreateColumn(oCol));
                    }
                }
                base.DataSource = value;
            }
        }

        static DataGridViewColumn CreateColumn(GridColumn oCol)
        {
            DataGridViewColumn oResult;
            RepositoryItemImageComboBox oImageCombo = oCol.ColumnEdit as RepositoryItemImageComboBox;
            RepositoryItemComboBox oCombo = oCol.ColumnEdit as RepositoryItemComboBox;
            if (oImageCombo != null)
            {
                DataGridViewComboBoxColumn oBox = new DataGridViewComboBoxColumn();
                oBox.CellTemplate = new ImageComboBoxCell();
                oBox.DataSource = oImageCombo.Items;
                oBox.DisplayMember = "Description";
                oBox.ValueMember = "Value";
                oResult = oBox;
            }
            else if (oCombo != null)
            {
                DataGridViewComboBoxColumn oBox = new DataGridViewComboBoxColumn();
                oBox.Items.AddRange(oCombo.Items.ToArray());
                oResult = oBox;
            }
            else
                oResult = new DataGridViewTextBoxColumn();

            oResult.Name = oCol.Name;
            oResult.DataPropertyName = oCol.FieldName;
            oResult.HeaderText = oCol.Caption;
            if (oCol.Width > 0) oResult.Width = oCol.Width;
            return oResult;
        }
    }

    // A cell of an image combo column: shows an item's description and stores the item's value.
    class ImageComboBoxCell : DataGridViewComboBoxCell
    {
        List<ImageComboBoxItem> ImageItems { get { return (List<ImageComboBoxItem>)((DataGridViewComboBoxColumn)OwningColumn).DataSource; } }

        protected override object GetFormattedValue(object oValue, int iRowIndex, ref DataGridViewCellStyle oStyle, TypeConverter oValueConverter, TypeConverter oFormattedConverter, DataGridViewDataErrorContexts eContext)
        {
            ImageComboBoxItem oItem = ImageItems.Find(i => Equals(i.Value, oValue));
            return oItem == null ? string.Empty : oItem.Description;
        }

        public override object ParseFormattedValue(object oFormattedValue, DataGridViewCellStyle oStyle, TypeConverter oFormattedConverter, TypeConverter oValueConverter)
        {
            ImageComboBoxItem oItem = ImageItems.Find(i => i.Description == Convert.ToString(oFormattedValue));
            return oItem == null ? (object)DBNull.Value : oItem.Value;
        }
    }

    public class GridSummaryItem { }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// All arguments are ignored here; XtraGrid's group summary item keeps its summary type,
        /// field name, column and display format.
        /// </summary>
        public GridGroupSummaryItem(DevExpress.Data.SummaryItemType eType, string sFieldName, GridColumn oShowInColumn, string sDisplayFormat) { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    using DevExpress.Utils;

    public class OptionsColumn
    {
        public DefaultBoolean AllowSort { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class GridColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public bool Visible { get; set; }
        /// <summary>
        /// Visible and VisibleIndex are independent here, so a column also needs Visible set to
        /// true to be shown; in XtraGrid, a VisibleIndex of -1 hides the column and a non-negative
        /// one shows it.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }

    public class GridColumnSortInfo
    {
        /// <summary>
        /// The sort order is dropped and only the column is kept; XtraGrid keeps it as SortOrder.
        /// </summary>
        public GridColumnSortInfo(GridColumn oColumn, DevExpress.Data.ColumnSortOrder eSortOrder) { Column = oColumn; }
        public GridColumn Column { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class GridViewAppearances
    {
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; }
    }

    public class GridView : BaseView
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();
        public int GroupCount { get; set; }
        public string GroupFormat { get; set; }

        public int RowCount { get { return GridControl.Rows.Count; } }

        public int SelectedRowsCount { get { return GridControl.SelectedRows.Count; } }

        public int[] GetSelectedRows()
        {
            return GridControl.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        // The row shown at the handle, or null where no row is shown there.
        public DataRow GetDataRow(int iRowHandle)
        {
            if (iRowHandle < 0 || iRowHandle >= GridControl.Rows.Count) return null;
            DataRowView odrvRow = GridControl.Rows[iRowHandle].DataBoundItem as DataRowView;
            return odrvRow == null ? null : odrvRow.Row;
        }

        public int GetNextVisibleRow(int iRowHandle) { return iRowHandle + 1; }

        public int GetPrevVisibleRow(int iRowHandle) { return iRowHandle - 1; }

        /// <summary>
        /// Only repaints the grid; XtraGrid's RefreshData re-reads the data from its source.
        /// </summary>
        public void RefreshData() { GridControl.Invalidate(); }

        // Commits the cell being edited into its DataRow.
        public void PostEditor()
        {
            GridControl.EndEdit();
            if (GridControl.DataSource != null && GridControl.BindingContext != null)
                GridControl.BindingContext[GridControl.DataSource].EndCurrentEdit();
        }
    }
}
