// Stand-in for DevExpress XtraEditors (no registry here serves DevExpress): the repository items,
// editor buttons and image combo items that the WrenchUtility forms use. The grid stand-in turns
// each repository item into a DataGridView cell editor.
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { None }

    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Only Combo is defined in this stub. DevExpress ButtonPredefines has many more kinds, such as
    /// Ellipsis and Delete.
    /// </summary>
    public enum ButtonPredefines { Combo }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines eKind) { Kind = eKind; }
        public ButtonPredefines Kind { get; set; }
    }

    // An item of an image combo box: its description is shown, its value stored.
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string sDescription, object oValue, int iImageIndex)
        {
            Description = sDescription;
            Value = oValue;
            ImageIndex = iImageIndex;
        }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;

    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    // Offers its Items as the cell's values.
    public class RepositoryItemComboBox : RepositoryItem
    {
        public List<object> Items { get; } = new List<object>();
    }

    // Shows each item's description and stores its value.
    public class RepositoryItemImageComboBox : RepositoryItem
    {
        public List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();
    }
}
