/*
 * Fills a checked list with the rule fields of one object type when the form opens and, on OK,
 * copies the checked rows into oDtSelected for the caller. The query fills the columns a rule row
 * needs but the field table lacks with constants, so the caller gets ready-made rows. oDtSelected
 * stays null until OK is pressed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace WrenchUtility
{
    /// <summary>
    /// Lists the rule properties of an object type; the properties picked are handed back in oDtSelected.
    /// </summary>
    public partial class frmAddProperty : Form
    {
        Tools oTools = null;
        int iObjType = -1;
        DataTable oDtProperties = new DataTable();

        /// <summary>
        /// Properties picked, with the columns of a rule row (OPERATOR_ID left empty).
        /// </summary>
        public DataTable oDtSelected = null;

        public frmAddProperty(ref Tools roTools, int iObjectType)
        {
            InitializeComponent();
            oTools = roTools;
            iObjType = iObjectType;
        }

        private void frmAddProperty_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            string[] sSQL = new string[1];
            DataSet odsCursor = new DataSet();

            try
            {
                // The leading "*," tells Tools.GetData to name the result table itself. ORDER BY
                // DESCRIPTION sets the order of the list items.
                sSQL[0] = string.Format("*,SELECT '' AS GROUP_VAL,0 AS SL_NO,FIELD_ID,FIELD_NAME,DESCRIPTION,FIELD_TYPE,TABLE_ALIAS,'Wrench Property' AS PROPERTY_TYPE,0 AS IS_CUSTOM,2 AS EDITOR_TYPE,NULL AS OPERATOR_ID,'' AS APPEND_CONDITION,'' AS VALUE,'' AS INTERNAL_VALUE " +
                                        "FROM EXPLORER_RULE_FIELDS WHERE OBJECT_TYPE={0} ORDER BY DESCRIPTION", iObjType);
                // On failure the list stays empty and oDtProperties keeps its empty table, so OK
                // still returns an empty selection.
                if (oTools.GetData(oTools.Native, sSQL, ref odsCursor, ref sErr) < 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                oDtProperties = odsCursor.Tables[0];
                // Item i of the list is row i of oDtProperties. btnOK_Click relies on this to map
                // checked indices back to rows.
                for (int ii = 0; ii < oDtProperties.Rows.Count; ii++)
                    lstProperties.Items.Add(oDtProperties.Rows[ii]["DESCRIPTION"].ToString());
            }
            catch (Exception oEx)
            {
                MessageBox.Show(oEx.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clone copies only the columns. ImportRow then adds a copy of each checked row. With
            // nothing checked, the result is an empty table, not null.
            oDtSelected = oDtProperties.Clone();
            foreach (int iIndex in lstProperties.CheckedIndices)
                oDtSelected.ImportRow(oDtProperties.Rows[iIndex]);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
