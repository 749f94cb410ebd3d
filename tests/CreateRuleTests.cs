/*
 * Drives frmCreateRule as the example program opens it for "rule", and checks the rule rows,
 * serial numbers and generated script that result. Open builds a new form for each test,
 * AddProperties and SetRow fill rows, Generate presses Generate Script, and Shown and Script read
 * the results back. Expected scripts and warning texts are compared exactly, so any change to
 * spacing, line breaks or wording in the form's output breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Shared;
using Xunit;

namespace WrenchUtility.Tests
{
    // Create Rule: frmCreateRule as the example opens it, with properties picked in frmAddProperty.
    public class CreateRuleTests
    {
        /// <summary>
        /// Every test starts here, after Db.Reset, and Show raises the form's Load before any
        /// control is touched.
        /// </summary>
        static Form Open()
        {
            Db.Reset();
            Tools oTools = new Tools();
            Form oForm = new frmCreateRule(ref oTools);
            oForm.Show();
            return oForm;
        }

        /// <summary>
        /// Checks exactly the named entries and unchecks all others, so a name added by an earlier
        /// call stays unchecked unless repeated; names not in the list are ignored.
        /// </summary>
        static void AddProperties(Form oForm, params string[] sNames)
        {
            Ui.Answer(() => Ui.Press(oForm, "Add Property"), f =>
            {
                CheckedListBox oList = Ui.Find<CheckedListBox>(f, "lstProperties");
                for (int ii = 0; ii < oList.Items.Count; ii++)
                    oList.SetItemChecked(ii, sNames.Contains(oList.Items[ii].ToString()));
                Ui.Press(f, "OK");
            });
        }

        static DataGridView Rules(Form oForm) { return Ui.Find<DataGridView>(oForm, "grdRules"); }

        // Sets the row's cells in the grid as a user does: the combos' entries picked by their text.
        static void SetRow(Form oForm, int iRow, string sGroup, string sOperator, string sValue, string sAppend)
        {
            // A null argument leaves that cell as it is; the value cell is set directly, the three
            // combo cells through Pick.
            DataGridView oGrid = Rules(oForm);
            if (sGroup != null) Pick(oGrid, oGrid.Rows[iRow].Cells["gcGroup"], sGroup);
            if (sOperator != null) Pick(oGrid, oGrid.Rows[iRow].Cells["gcOperator"], sOperator);
            if (sValue != null) oGrid.Rows[iRow].Cells["gcValue"].Value = sValue;
            if (sAppend != null) Pick(oGrid, oGrid.Rows[iRow].Cells["gcAppendBy"], sAppend);
        }

        /// <summary>
        /// Goes through the editing ComboBox as a user would; FindStringExact ignores case and
        /// gives -1 when no entry matches, leaving nothing selected.
        /// </summary>
        static void Pick(DataGridView oGrid, DataGridViewCell oCell, string sText)
        {
            oGrid.CurrentCell = oCell;
            oGrid.BeginEdit(false);
            ComboBox oEditor = (ComboBox)oGrid.EditingControl;
            oEditor.SelectedIndex = oEditor.FindStringExact(sText);
            // Committing and ending the edit stores the pick in the cell before the next cell is
            // made current.
            oGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            oGrid.EndEdit();
        }

        /// <summary>
        /// Passes iMessages handlers, each pressing OK on the form it is given; each test passes as
        /// many as the warnings it expects back, 0 where it expects none.
        /// </summary>
        static List<string> Generate(Form oForm, int iMessages)
        {
            return Ui.Answer(() => Ui.Press(oForm, "Generate Script"), Enumerable.Repeat<Action<Form>>(f => Ui.Press(f, "OK"), iMessages).ToArray());
        }

        static string Script(Form oForm) { return Ui.Find<TextBox>(oForm, "txtQuery").Text; }

        /// <summary>
        /// Reads each row's bound DataRowView, so it gives stored values such as SL_NO, not
        /// displayed text; a row without one makes the cast throw.
        /// </summary>
        static string[] Shown(Form oForm, string sColumn)
        {
            return Rules(oForm).Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)[sColumn].ToString()).ToArray();
        }

        [Fact]
        public void AddedPropertiesWithOperatorsGiveTheRuleScript()
        {
            // Without a saved rule the grid opens empty, with the rule's columns read from the database.
            Form oForm = Open();
            // Names and display order of the grid's columns are pinned, gcPropery spelled as it
            // stands.
            Assert.Equal(new[] { "gcGroup", "gcPropery", "gcOperator", "gcValue", "gcAppendBy" }, Rules(oForm).Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            Assert.Equal(0, Rules(oForm).Rows.Count);
            AddProperties(oForm, "Document Number", "Owner");
            AddProperties(oForm, "Status");
            Assert.Equal(new[] { "Document Number", "Owner", "Status" }, Shown(oForm, "DESCRIPTION"));
            // Numbering runs on across the two AddProperties calls: the third row is 3, not 1.
            Assert.Equal(new[] { "1", "2", "3" }, Shown(oForm, "SL_NO"));
            Assert.Equal(new[] { "AND", "AND", "AND" }, Shown(oForm, "APPEND_CONDITION"));

            SetRow(oForm, 0, "(", "Equals", "D-1", "OR");
            SetRow(oForm, 1, null, "Contains", "Smith", ") AND");
            SetRow(oForm, 2, null, "Is blank", null, null);
            // Row 0 opens "(" and row 1 closes it with ") AND", so the brackets balance and no
            // warning is expected.
            Assert.Empty(Generate(oForm, 0));

            // Equals gives = 'D-1', Contains gives LIKE '%Smith%', Is blank gives IS NULL; the
            // last row's AND is not written and the script ends in two spaces.
            Assert.Equal("(\r\n[Document Number] = 'D-1' OR \r\n[Owner] LIKE '%Smith%' \r\n)\r\n AND \r\n[Status] IS NULL  ", Script(oForm));
            oForm.Close();
        }

        [Fact]
        public void EachOperatorFamilyHasItsScriptForm()
        {
            Form oForm = Open();
            AddProperties(oForm, "Document Number", "Owner", "Status", "Title");
            SetRow(oForm, 0, null, "Does not equal", "D-1", null);
            SetRow(oForm, 1, null, "Begins with", "Sm", null);
            SetRow(oForm, 2, null, "Is any of", "Open,Closed", null);
            SetRow(oForm, 3, null, "Is not blank", null, null);
            Generate(oForm, 0);

            // Is any of splits "Open,Closed" at the comma into an IN list, and Begins with puts %
            // only after the value.
            Assert.Equal("[Document Number] <> 'D-1' AND \r\n[Owner] LIKE 'Sm%' AND \r\n[Status] IN ( 'Open' , 'Closed' ) AND \r\n[Title] IS NOT NULL  ", Script(oForm));
            oForm.Close();
        }

        [Fact]
        public void GenerateScriptStopsOrWarnsOnBadRules()
        {
            // A row with no operator: the warning, and no script.
            Form oForm = Open();
            // The three checks below share this row and run in order, each starting from what the
            // previous one left.
            AddProperties(oForm, "Owner");
            Assert.Equal(new[] { "Please give operator for all properties." }, Generate(oForm, 1));
            Assert.Equal("", Script(oForm));

            // A value with "Is blank": the warning, and the value cleared.
            SetRow(oForm, 0, null, "Is blank", "x", null);
            Assert.Equal(new[] { "Value will not accept with 'Is blank' or 'Is not Blank' opertors  ." }, Generate(oForm, 1));
            // The form clears VALUE itself and still writes the script, so this warning does not
            // stop generation.
            Assert.Equal(new[] { "" }, Shown(oForm, "VALUE"));
            Assert.Equal("[Owner] IS NULL  ", Script(oForm));

            // A bracket opened and never closed: the warning, and no new script.
            SetRow(oForm, 0, "(", "Equals", "a", null);
            Assert.Equal(new[] { "Please define a valid rule logic(provide brackets properly)." }, Generate(oForm, 1));
            // Unchanged from the previous step: the bracket warning stops generation and leaves
            // the text box as it was.
            Assert.Equal("[Owner] IS NULL  ", Script(oForm));
            oForm.Close();
        }

        static void Select(Form oForm, int iRow)
        {
            DataGridView oGrid = Rules(oForm);
            // Clearing first leaves only the given row selected.
            oGrid.ClearSelection();
            oGrid.Rows[iRow].Selected = true;
        }

        [Fact]
        public void RemovePropertyRenumbers()
        {
            Form oForm = Open();
            AddProperties(oForm, "Document Number", "Owner", "Status");
            Select(oForm, 1);
            Ui.Press(oForm, "Remove Property");

            Assert.Equal(new[] { "Document Number", "Status" }, Shown(oForm, "DESCRIPTION"));
            // Numbers are rewritten to 1..n, leaving no gap where row 2 was.
            Assert.Equal(new[] { "1", "2" }, Shown(oForm, "SL_NO"));
            oForm.Close();
        }

        [Fact]
        public void MoveUpAndDownSwapWithTheNeighbourButNotPastTheEnds()
        {
            Form oForm = Open();
            AddProperties(oForm, "Document Number", "Owner", "Status");
            Select(oForm, 2);
            Ui.Find<Button>(oForm, "btnMovUp").PerformClick();
            // Status, at index 2, swaps with Owner above it, while SL_NO stays 1, 2, 3 by
            // position.
            Assert.Equal(new[] { "Document Number", "Status", "Owner" }, Shown(oForm, "DESCRIPTION"));
            Assert.Equal(new[] { "1", "2", "3" }, Shown(oForm, "SL_NO"));

            Select(oForm, 0);
            Ui.Find<Button>(oForm, "btnMoveDown").PerformClick();
            Assert.Equal(new[] { "Status", "Document Number", "Owner" }, Shown(oForm, "DESCRIPTION"));

            // Up on the first row and down on the last must change nothing.
            Select(oForm, 0);
            Ui.Find<Button>(oForm, "btnMovUp").PerformClick();
            Select(oForm, 2);
            Ui.Find<Button>(oForm, "btnMoveDown").PerformClick();
            Assert.Equal(new[] { "Status", "Document Number", "Owner" }, Shown(oForm, "DESCRIPTION"));
            Assert.Equal(new[] { "1", "2", "3" }, Shown(oForm, "SL_NO"));

            // The script and the bracket check follow the moved order: "(" on Status, now above ") AND".
            SetRow(oForm, 1, null, "Contains", "DRW-", ") AND");
            SetRow(oForm, 0, "(", "Equals", "Released", "OR");
            SetRow(oForm, 2, null, "Is blank", null, null);
            Assert.Empty(Generate(oForm, 0));
            // The script follows the moved display order.
            Assert.Equal("(\r\n[Status] = 'Released' OR \r\n[Document Number] LIKE '%DRW-%' \r\n)\r\n AND \r\n[Owner] IS NULL  ", Script(oForm));

            // Removing another row keeps the moved order.
            Select(oForm, 2);
            // Removes Owner, now at index 2.
            Ui.Press(oForm, "Remove Property");
            Assert.Equal(new[] { "Status", "Document Number" }, Shown(oForm, "DESCRIPTION"));
            Assert.Equal(new[] { "1", "2" }, Shown(oForm, "SL_NO"));
            oForm.Close();
        }
    }
}
