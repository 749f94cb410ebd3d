/*
 * Builds a rule as an ordered list of property conditions in a grid and turns it into a script
 * shown in the read-only text box. All steps share oDtRules, which backs the grid and whose SL_NO
 * column sets both the display order and the order of the generated script. Loading fetches the
 * column layout, adding properties appends rows with new SL_NO values, removing rows renumbers
 * them, and the move buttons swap SL_NO between neighbouring rows. Generating the script first
 * checks the bracket logic through ValidateRule, then checks operators and values, then walks the
 * rows in SL_NO order to write one condition per row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Text.RegularExpressions;

using Shared;

namespace WrenchUtility
{
    public partial class frmCreateRule : System.Windows.Forms.Form
    {
        Tools oTools = null;
        /// <summary>
        /// Starts at -1, is set to 0 when the form loads, and is passed to frmAddProperty when
        /// properties are added.
        /// </summary>
        int iObjType = -1;
        DataSet oDsRules = new DataSet();
        /// <summary>
        /// The one table behind the grid; it is replaced in FillFolderRule, so any handler that
        /// runs before the form loads works on this empty table.
        /// </summary>
        DataTable oDtRules = new DataTable();
        string sLastGroup = string.Empty;

        public frmCreateRule(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        /// <summary>
        /// Opens the property picker and appends the rows the user chose, giving them SL_NO values
        /// after the current highest, so new properties always land at the end.
        /// </summary>
        private void btnAddProperty_Click(object sender, EventArgs e)
        {
            int iMaxNo = 0;
            try
            {
                frmAddProperty ofrmAddProperty = new frmAddProperty(ref oTools, iObjType);
                ofrmAddProperty.ShowDialog();
                // The selected table is read before DialogResult is checked, but it is only used
                // when the dialog returned OK.
                DataTable dtNew = ofrmAddProperty.oDtSelected;
                if (ofrmAddProperty.DialogResult == DialogResult.OK)
                {
                    try
                    {
                        // MAX(SL_NO) on an empty table returns DBNull, which Convert.ToInt32
                        // cannot convert, so the row-count guard and the empty catch both leave
                        // iMaxNo at 0 and numbering starts at 1.
                        if (oDtRules != null && oDtRules.Rows.Count > 0)
                            iMaxNo = Convert.ToInt32( oDtRules.Compute("MAX(SL_NO)", string.Empty));


                    }
                    catch
                    { }
                    // Example: with existing SL_NO values 1 to 4, iMaxNo becomes 5, and two picked
                    // rows get 5 and 6, each joined to the next row by "AND".
                    iMaxNo++;
                    for (int ii = 0; ii < dtNew.Rows.Count; ii++)
                    {
                        dtNew.Rows[ii]["SL_NO"] = iMaxNo;
                        dtNew.Rows[ii]["APPEND_CONDITION"] = "AND";
                        iMaxNo++;
                    }

                    dtNew.AcceptChanges();

                    // Merges oDtSelected, which is the same table as dtNew, so the numbers and
                    // "AND" values set above go into the merge.
                    oDtRules.Merge(ofrmAddProperty.oDtSelected);
                    oDtRules.AcceptChanges();
                    // Rebinding the default view makes the grid show the merged rows in SL_NO
                    // order.
                    grdRules.DataSource =oDtRules.DefaultView;
                }
                ofrmAddProperty.Dispose();
            }
            catch (Exception)
            { }
        }

        private void frmCreateRule_Load(object sender, EventArgs e)
        {
            iObjType = 0;
            FillFolderRule();
        }

        /// <summary>
        /// Loads the empty rule table and binds it to the grid; failures are reported to the user
        /// in a warning box rather than thrown.
        /// </summary>
        void FillFolderRule()
        {
            string sErr = string.Empty;
            string[] sSQL = new string[1];
            try
            {                
                DataSet dsRules = new DataSet();
                // WHERE 1=2 never matches, so the query returns only the column layout, with these
                // literal aliases giving the rule columns their names and types, and no rows.
                sSQL[0] = string.Format("*,SELECT  '' AS GROUP_VAL,0 AS SL_NO ,FIELD_ID, FIELD_NAME,DESCRIPTION,FIELD_TYPE,TABLE_ALIAS,'Wrench Property' AS PROPERTY_TYPE,0 AS IS_CUSTOM , 2 as EDITOR_TYPE,0 AS OPERATOR_ID,'' AS APPEND_CONDITION,'' VALUE,'' AS INTERNAL_VALUE FROM EXPLORER_RULE_FIELDS\r\n                                WHERE 1=2 order by DESCRIPTION", iObjType);

                // GetData is treated as failed when it returns less than 1, and sErr then becomes
                // the message shown by the catch below.
                if (oTools.GetData(oTools.Native, sSQL, ref dsRules, ref sErr) < 1)
                    throw new Exception(sErr);
                if (dsRules == null || dsRules.Tables.Count == 0)
                    throw new Exception("Failed to read property details.");

                // When this file exists, its contents and saved schema replace the empty query
                // result, so the form opens with the rule saved in it.
                if (System.IO.File.Exists(@"D:\Rule.XML"))
                {
                    dsRules = new DataSet();
                    dsRules.ReadXml(@"D:\Rule.XML", XmlReadMode.ReadSchema);
                }
                // Copies the first table so oDtRules does not share rows with dsRules.
                oDtRules = dsRules.Tables[0].Copy();
                oDtRules.DefaultView.Sort = "SL_NO";
                // OBJECT is an expression column with the constant "0", so every row has the same
                // value; because the grid groups and sorts on OBJECT, all rules appear under one
                // group row.
                oDtRules.Columns.Add("OBJECT", typeof(System.String), "0");
                grdRules.DataSource = oDtRules.DefaultView;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Deletes the selected grid rows from oDtRules, then renumbers SL_NO from 1 so the numbers
        /// stay contiguous.
        /// </summary>
        private void btnRemoveProperty_Click(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)grdRules.DefaultView;
                int[] iSelectedRowHandles = view.GetSelectedRows();
                if (view.RowCount == 0 || view.SelectedRowsCount == 0)
                    return;
                
                
                    // Walks the selected handles from last to first so that removing a row does
                    // not shift the handles of rows still to be removed.
                    for (int ii = iSelectedRowHandles.Length - 1; ii >= 0; ii--)
                    {
                        // Negative handles belong to group rows, which have no data row, so they
                        // are skipped.
                        if (iSelectedRowHandles[ii] < 0)
                        {
                            continue;
                        }
                        else
                        {
                            try
                            {
                                oDtRules.Rows.Remove(view.GetDataRow(iSelectedRowHandles[ii]));
                            }
                            catch { }
                        }
                    }
                
                oDtRules.AcceptChanges(); int iSlNo = 1;

                // Renumbers in the old SL_NO order; for example, removing SL_NO 2 from 1, 2, 3, 4
                // leaves 1, 3, 4, which become 1, 2, 3.
                DataRow[] drRules = oDtRules.Select(string.Empty, "SL_NO");
                for (int ii = 0; ii < drRules.Length; ii++)
                {
                    drRules[ii]["SL_NO"] = iSlNo;
                    iSlNo++;
                }
                oDtRules.AcceptChanges();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Checks that the brackets in the Group and Append Condition columns pair up, warns and
        /// returns false if they do not, and otherwise returns true.
        /// </summary>
        bool ValidateRule()
        {
            try
            {
                DataTable dtGroupRow = null;
                // PostEditor commits the cell still being edited, so its value is counted in the
                // check.
                gvRules.PostEditor();
                oDtRules.AcceptChanges();
                dtGroupRow = oDtRules.Clone();
                // Keeps only rows that can hold a bracket: an opening group or an append condition
                // other than plain AND or OR, all in SL_NO order.
                DataRow[] drGroupRow = oDtRules.Select(@"GROUP_VAL='('  or (APPEND_CONDITION<>'AND' AND APPEND_CONDITION<>'OR' )", "SL_NO");
                if (drGroupRow.Length > 0)
                {
                    dtGroupRow = drGroupRow.CopyToDataTable();
                    dtGroupRow.DefaultView.Sort = "SL_NO";
                    string sRuleLogic = string.Empty;
                    string sLogic = string.Empty;
                    // Joins every group value and every append condition that holds a bracket into
                    // one string, in row order, so only the brackets and their connectors are
                    // left.
                    for (int ii = 0; ii < dtGroupRow.Rows.Count; ii++)
                    {
                        if (dtGroupRow.Rows[ii]["GROUP_VAL"].ToString().Trim().Length > 0)
                            sRuleLogic += dtGroupRow.Rows[ii]["GROUP_VAL"].ToString().Trim();
                        sLogic = dtGroupRow.Rows[ii]["APPEND_CONDITION"].ToString().Trim();
                        if(sLogic.Contains(")") || sLogic.Contains("("))
                            sRuleLogic += sLogic;
                    }

                    if(sRuleLogic.Contains("(") || sRuleLogic.Contains(")"))
                    { 
                        // Removes spaces and deletes matched "()" pairs with their adjacent
                        // connectors, working from the inside out. Example: "(", then "AND (",
                        // then ")" joins to "(AND ()", becomes "(AND()", and then "(", which fails
                        // the check below.
                        sRuleLogic = sRuleLogic.Replace(" ", "").Replace("()AND", "").Replace("()OR", "").Replace("AND()", "").Replace("OR()", "").Replace("()","");

                        // Nested pairs only become adjacent after an inner pair is removed, so the
                        // removal repeats until no "()" is left.
                        if (sRuleLogic.Contains("()"))
                        {
                            bool loopCon = true;
                            while (loopCon)
                            {
                                loopCon = false;
                                sRuleLogic = sRuleLogic.Replace(" ", "").Replace("()AND", "").Replace("()OR", "").Replace("AND()", "").Replace("OR()", "").Replace("()", "");
                                if (sRuleLogic.Contains("()"))
                                {
                                    loopCon = true;
                                }
                            }
                            
                        }
                    }
                    if (sRuleLogic.Contains("(") || sRuleLogic.Contains(")"))
                    {
                        MessageBox.Show("Please define a valid rule logic(provide brackets properly).", oTools.ApplicationName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;

                    }
                }
            }
            catch (Exception)
            { }
            return true;
        }

        /// <summary>
        /// Writes the rule script to txtQuery, one bracketed property and its condition per row, in
        /// SL_NO order, stopping early if the bracket check or the operator check fails.
        /// </summary>
        private void btnGenerateScript_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateRule())
                    return;
                string sRuleScript = string.Empty;
                string sOperator = string.Empty;
                string sValue = string.Empty;
                string sAppend = string.Empty;
                Int32 iOperId = 0;

                if (oDtRules == null || oDtRules.Rows.Count == 0)
                    return;

                // Rows whose operator was never chosen stop the generation, because their operator
                // would map to no SQL text.
                DataRow[] drProperty = oDtRules.Select("OPERATOR_ID IS NULL");
                if (drProperty.Length > 0)
                {
                    MessageBox.Show("Please give operator for all properties.", oTools.ApplicationName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                }


                // IDs 13 and 14 are Is blank and Is not blank in the operator list; any value
                // typed for them is cleared, both display and internal, before the script is
                // built.
                drProperty = oDtRules.Select("OPERATOR_ID in (13,14) AND VALUE<>''");

                if (drProperty.Length > 0)
                {
                    MessageBox.Show("Value will not accept with 'Is blank' or 'Is not Blank' opertors  .", oTools.ApplicationName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    for (int ii = 0; ii < drProperty.Length; ii++)
                    {
                        drProperty[ii]["VALUE"] = System.DBNull.Value;
                        drProperty[ii]["INTERNAL_VALUE"] = System.DBNull.Value;
                    }
                    oDtRules.AcceptChanges();
                }



                gvRules.PostEditor();
                oDtRules.AcceptChanges();

                DataRow[] drRules = oDtRules.Select(string.Empty, "SL_NO");
                for (int ii = 0; ii < drRules.Length; ii++)
                {
                    if (sRuleScript.Length > 0) sRuleScript += "\r\n";

                    sOperator = string.Empty;
                    iOperId = 0;
                    sValue = string.Empty;

                    #region "Group Value"
                    if (drRules[ii]["GROUP_VAL"].ToString().Trim().Length > 0)
                    {
                        sRuleScript += drRules[ii]["GROUP_VAL"].ToString();
                        sRuleScript += "\r\n";
                    }

                    #endregion

                    #region "Append Details"
                    sAppend = drRules[ii]["APPEND_CONDITION"].ToString();
                    
                    #endregion
                    // Example: DESCRIPTION "Size", operator 3 and a compiled value of 10 give
                    // "[Size] > '10' ", followed by the append condition.
                    sRuleScript += "[" + drRules[ii]["DESCRIPTION"].ToString() + "]";
                    
                    #region "Operator"
                    // The numbers match the items of rpiOperator, for example 7 for Contains and
                    // 15 for Is any of.
                    iOperId = oTools.ConvertToInt(drRules[ii]["OPERATOR_ID"].ToString());
                    switch (iOperId)
                    {
                        case 1:
                            sOperator = " = '"; break;
                        case 2:
                            sOperator = " <> '"; break;
                        case 3:
                            sOperator = " > '"; break;
                        case 4:
                            sOperator = " >= '"; break;
                        case 5:
                            sOperator = " < '"; break;
                        case 6:
                            sOperator = " <= '"; break;
                        case 7:
                            sOperator = " LIKE '%"; break;
                        case 8:
                            sOperator = " NOT LIKE '%"; break;
                        case 9:
                            sOperator = " LIKE '"; break;
                        case 10:
                            sOperator = " LIKE '"; break;
                        case 11:
                            sOperator = " LIKE '"; break;
                        case 12:
                            sOperator = " NOT LIKE '"; break;
                        case 13:
                            sOperator = " IS NULL "; break;
                        case 14:
                            sOperator = " IS NOT NULL "; break;
                        case 15:
                            sOperator = " IN ( "; break;
                        case 16:
                            sOperator = " NOT IN ( "; break;
                    }

                    sRuleScript += sOperator;
                    #endregion


                    sValue = oTools.CompileSQL(drRules[ii]["VALUE"].ToString());

                    #region "Value"
                    // IDs 1 to 6 and 10 to 12 close the value with a single quote; 13 and 14 add
                    // no value, since their operator text is already complete.
                    if (iOperId <= 6 || iOperId == 10 || iOperId == 11 || iOperId == 12)
                    {
                        sRuleScript += sValue + "' ";
                    }

                    // IDs 7 to 9 close the value with "%'", so Contains becomes LIKE '%x%' and
                    // Begins with becomes LIKE 'x%'.
                    if (iOperId == 7 || iOperId == 8 || iOperId == 9)
                    {
                        sRuleScript +=  sValue + "%' ";
                    }
                    
                    if(iOperId==15 || iOperId == 16)
                    {
                        // The value is split on commas and each piece is quoted on its own; for
                        // example, a,b becomes ( 'a' , 'b' ).
                        string[] sTemp=sValue.Split(',');
                        if(sTemp.Length>0)
                        {
                            sValue=string.Empty;
                            for (int jj = 0; jj < sTemp.Length; jj++)
                            {
                                if (sValue.Length > 0) sValue += " , ";


                                sValue += "'" + sTemp[jj] + "'";
                            }
                            sRuleScript += sValue + " ) ";
                        }
                    }

                    // Brackets inside the connector go onto their own lines; for example, ") AND
                    // (" becomes a closing bracket line, then AND, then an opening bracket line.
                    if (sAppend.Contains("(") || sAppend.Contains(")"))
                    {
                        sAppend = sAppend.Replace("(", "\r\n(\r\n");
                        sAppend = sAppend.Replace(")", "\r\n)\r\n");
                    }

                    // The last row has no row after it to connect to, so AND and OR are stripped
                    // from its connector and only any closing bracket is kept.
                    if (ii + 1 != drRules.Length)
                        sRuleScript += sAppend + " ";
                    else
                    {
                        sAppend = sAppend.Replace("AND", "").Replace("OR", "");
                        sRuleScript += sAppend + " ";
                    }
                    #endregion
                }

                txtQuery.Text = sRuleScript;
            }
            catch (Exception)
            { }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMovUp_Click(object sender, EventArgs e)
        {
            MoveUpOrDown("UP");
        }

        /// <summary>
        /// Swaps SL_NO between the first selected row and the visible row above ("UP") or below
        /// ("DOWN"), then sorts again so the grid shows the new order.
        /// </summary>
        void MoveUpOrDown(string sOperation)
        {
            int iNextRowHandle = -1; System.Data.DataRow dataRowUp = null;
            int iPrevRowHandle = -2; System.Data.DataRow dataRowDown = null;
            System.Data.DataRow dataRowSel = null;
            int iSlNo = -1;

            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = gvRules;

                if (view.GetSelectedRows().Length == 0) return;

                // Only the first selected row moves, even when several rows are selected.
                dataRowSel = view.GetDataRow(view.GetSelectedRows()[0]);
                if (sOperation == "DOWN")
                {
                    iNextRowHandle = view.GetNextVisibleRow(view.GetSelectedRows()[0]);
                    // At the last row, or when the neighbour is the group row, GetDataRow returns
                    // null and nothing is swapped; because all rows sit under one group, the first
                    // data row cannot move up.
                    dataRowDown = view.GetDataRow(iNextRowHandle);
                    
                    if (dataRowDown != null)
                    {
                        // The selected row's old number is saved before it is overwritten, so the
                        // neighbour gets it back; for example, rows 3 and 4 become 4 and 3.
                        int.TryParse(dataRowSel["SL_NO"].ToString(), out iSlNo);
                        dataRowSel["SL_NO"] = dataRowDown["SL_NO"];
                        dataRowDown["SL_NO"] = iSlNo;
                    }
                    
                }
                else if (sOperation == "UP")
                {
                    iPrevRowHandle = view.GetPrevVisibleRow(view.GetSelectedRows()[0]);
                    dataRowUp = view.GetDataRow(iPrevRowHandle);
                    
                    if (dataRowUp != null) 
                    {
                        int.TryParse(dataRowSel["SL_NO"].ToString(), out iSlNo);
                        dataRowSel["SL_NO"] = dataRowUp["SL_NO"];
                        dataRowUp["SL_NO"] = iSlNo;
                    } 
                }
                oDtRules.AcceptChanges();
                view.RefreshData();
                // Setting the sort again makes the default view reorder itself by the swapped
                // SL_NO values.
                oDtRules.DefaultView.Sort = "SL_NO";
            }
            catch (Exception ex)
            {
                try
                {
                    // Errors are written to the tool's log rather than shown, and a failure while
                    // logging is ignored so the form stays open.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LEVEL MGR");
                }
                catch { }
            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            MoveUpOrDown("DOWN");
        }
        
    }
}
