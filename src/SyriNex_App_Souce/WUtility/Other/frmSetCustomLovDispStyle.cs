//=================================================================================================
// Description		: Request - Format custom LOV displaying.
// Allow user to choose among Value, Description, Value(Description) or Description(Value).
//=================================================================================================
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Shared;

namespace WrenchUtility
{
    public partial class frmSetCustomLovDispStyle : Form
    {
        /// <summary>
        /// Shared Tools instance from the caller. Every database read (GetData), the final write
        /// batch (ExecuteSQL), the table-name lookup and the CompileSQL wrapping of quoted text all
        /// go through it.
        /// </summary>
        private Tools oTools = null;

        /// <summary>
        /// Numeric codes for the four display patterns. The chosen code is written to
        /// SYS_CONFIG.FORMAT_CUST_LOV and read back in the Load handler, so these numbers are
        /// stored values and must keep their meaning if members are added or reordered.
        /// </summary>
        public enum LovDisplayPattern
        {
            /// <summary>
            /// Shows LOV_VALUE alone: an entry with value A and description Alpha appears as "A".
            /// </summary>
            Value = 0,
            /// <summary>
            /// Shows LOV_DESCRIPTION alone, so the same entry appears as "Alpha".
            /// </summary>
            Description = 1,
            /// <summary>
            /// Value followed by the description in parentheses: "A(Alpha)".
            /// </summary>
            ValueDescription = 2,
            /// <summary>
            /// Description followed by the value in parentheses: "Alpha(A)".
            /// </summary>
            DescriptionValue = 3
        }

        /// <summary>
        /// Pattern code read from SYS_CONFIG when the form loads. It stays -1 when no row comes
        /// back, and -1 matches no enum member. In that case every radio handler enables Apply, and
        /// btnapply_Click never takes its unchanged-pattern shortcut.
        /// </summary>
        private int iExistingPatern = -1;

        /// <summary>
        /// Keeps the Tools reference passed by ref in oTools. Nothing is queried here; the stored
        /// pattern is read later, in the Load handler.
        /// </summary>
        public frmSetCustomLovDispStyle(ref Tools roTools)
        {
            // Creates the controls and wires the Load, Click and CheckedChanged handlers, so none
            // of those handlers can run before this call.
            InitializeComponent();
            oTools = roTools;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything. No selection is saved until Apply is clicked, so a
            // changed radio choice is simply discarded.
            Close();
        }

        /// <summary>
        /// Load existing pattern and set in UI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSetCustomLovDispStyle_Load(object sender, EventArgs e)
        {
            //======================================

            string sMessage = string.Empty;
            // GetData takes an array of statements and fills one DataSet table per entry, as the
            // ODS LIST comment in btnapply_Click lays out. Here only one query is needed.
            string[] sSQL = new string[1];
            DataSet odsCursor = new DataSet();
            // Stays -1 until GetData returns. Only a return value of 1 is treated as success, here
            // and throughout the form.
            int iExecStatus = -1;

            //======================================

            try
            {
                // Reads the stored pattern code. Only the first returned row is used below.
                sSQL[0] = "*, SELECT FORMAT_CUST_LOV FROM SYS_CONFIG";
                iExecStatus = oTools.GetData(oTools.Native, sSQL, ref odsCursor, ref sMessage);
                // On failure the message is shown and the handler returns. No radio is checked and
                // iExistingPatern stays -1, so choosing any option enables Apply.
                if (iExecStatus != 1)
                {
                    MessageBox.Show(sMessage, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // With no table or no rows, iExistingPatern keeps -1 and all four options stay
                // unchecked.
                if (odsCursor != null && odsCursor.Tables.Count > 0 && odsCursor.Tables[0].Rows.Count > 0)
                {
                    // TryParse writes 0 to iExistingPatern when parsing fails. For example, a null
                    // column gives "" and then 0, so the Value option gets checked. A number
                    // outside 0–3 parses but matches no branch below, which leaves every option
                    // unchecked.
                    int.TryParse(odsCursor.Tables[0].Rows[0]["FORMAT_CUST_LOV"].ToString(), out iExistingPatern);
                    // iExistingPatern is assigned before any Checked property changes. The
                    // CheckedChanged handler raised by the assignment below therefore compares
                    // against the loaded code and disables Apply for the pattern already saved.
                    if (iExistingPatern == (int)LovDisplayPattern.Value)
                    {
                        // Each branch sets all four buttons, so exactly one option ends up checked
                        // whatever state the designer left them in.
                        optValue.Checked = true;
                        optDescription.Checked = false;
                        optValDesc.Checked = false;
                        optDescVal.Checked = false;
                    }
                    else if (iExistingPatern == (int)LovDisplayPattern.Description)
                    {
                        optValue.Checked = false;
                        optDescription.Checked = true;
                        optValDesc.Checked = false;
                        optDescVal.Checked = false;
                    }
                    else if (iExistingPatern == (int)LovDisplayPattern.ValueDescription)
                    {
                        optValue.Checked = false;
                        optDescription.Checked = false;
                        optValDesc.Checked = true;
                        optDescVal.Checked = false;
                    }
                    else if (iExistingPatern == (int)LovDisplayPattern.DescriptionValue)
                    {
                        optValue.Checked = false;
                        optDescription.Checked = false;
                        optValDesc.Checked = false;
                        optDescVal.Checked = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Save selected pattern.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnapply_Click(object sender, EventArgs e)
        {
            //======================================

            int iType = -1;
            // sMessage does double duty: it receives error text from Tools calls, and it is
            // scratch space for each SQL statement before that statement is queued.
            string sMessage = string.Empty;
            // Eight slots, one per query sent for each object type (tables 0–7 in the ODS LIST
            // below). The object-type query first uses index 0.
            string[] sSQLList = new string[8];
            // odsObjectTypes holds the distinct object types. odsCursor receives the eight result
            // tables for each object type on every pass of the loop.
            DataSet odsObjectTypes = new DataSet();
            DataSet odsCursor = new DataSet();
            // Any failed GetData returns early, so this is 1 on reaching the batch execution.
            // ExecuteSQL's result then decides which message is shown.
            int iExecStatus = -1;
            // SQL expression assigned to LOV_DISPLAY for every LOV row. The database evaluates it
            // per row, using '+' string concatenation for the combined patterns.
            string sDisplayPattern = string.Empty;
            // Collects "FIELD ='text'" assignments for one object revision, which are then turned
            // into a single UPDATE.
            string sUpdate = string.Empty;

            //======================================

            try
            {
                // Wait cursor for the whole save. The finally block restores it, including after
                // the early returns below.
                Cursor.Current = Cursors.WaitCursor;
                //---------------------------------------------------
                // Update selected pattern in LOV table
                //---------------------------------------------------

                if (optValue.Checked)
                {
                    iType = (int)LovDisplayPattern.Value;
                    sDisplayPattern = " LOV_VALUE ";
                }
                else if (optDescription.Checked)
                {
                    iType = (int)LovDisplayPattern.Description;
                    sDisplayPattern = " LOV_DESCRIPTION ";
                }
                else if (optValDesc.Checked)
                {
                    iType = (int)LovDisplayPattern.ValueDescription;
                    // For value A and description Alpha, the database sets LOV_DISPLAY to
                    // A(Alpha).
                    sDisplayPattern = " LOV_VALUE +'(' +LOV_DESCRIPTION +')'";
                }
                else if (optDescVal.Checked)
                {
                    iType = (int)LovDisplayPattern.DescriptionValue;
                    // Reverse order of the previous pattern; the same entry becomes Alpha(A).
                    sDisplayPattern = "LOV_DESCRIPTION+'('+LOV_VALUE+')'";
                }

                // No option is checked, for example when Load found no SYS_CONFIG row. Nothing is
                // saved and the form stays open.
                if (iType < 0)
                    return;

                // The selection equals the stored pattern, so nothing needs rewriting. The form
                // closes without any database write.
                if (iType == iExistingPatern)
                {
                    Close();
                    return;
                }

                // Every write is collected here and run as one ExecuteSQL batch at the end. Until
                // then, all reads below still see the old LOV_DISPLAY values and the old stored
                // texts.
                ArrayList oSQLList = new ArrayList();

                // The first queued statement rewrites LOV_DISPLAY for every LOV row (it has no
                // WHERE clause). It only runs with the batch, so table 5 below still returns the
                // old display strings, which are what stored defaults must be matched against.
                sMessage = "UPDATE CUSTOM_LOV_MSTR SET  LOV_DISPLAY =" + sDisplayPattern;
                oSQLList.Add(sMessage);
                sUpdate = string.Empty;

                //---------------------------------------------------
                // Get object types having custom characters
                //---------------------------------------------------
                sSQLList[0] = "*,SELECT DISTINCT OBJECT_TYPE FROM CUSTOM_OBJECT_TYPE_CHAR_LINK";
                // Returns one row per object type that has linked custom characters. If this
                // fails, the save stops before anything is written and the queued statements are
                // dropped.
                iExecStatus = oTools.GetData(oTools.Native, sSQLList, ref odsObjectTypes, ref sMessage);
                if (iExecStatus != 1)
                {
                    MessageBox.Show(sMessage, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Collects customized views whose stored default text was already cut short. After
                // a successful save it is shown in frmHelpGrid as a warning list.
                DataTable odtOrgField = new DataTable();
                odtOrgField.Columns.Add("Object", typeof(string));
                odtOrgField.Columns.Add("Genealogy", typeof(string));
                odtOrgField.Columns.Add("View Name", typeof(string));
                odtOrgField.Columns.Add("Character Name", typeof(string));
                odtOrgField.AcceptChanges();

                // With no object types the loop is skipped. The batch then holds only the
                // CUSTOM_LOV_MSTR update and the SYS_CONFIG update.
                if (odsObjectTypes != null && odsObjectTypes.Tables.Count > 0 && odsObjectTypes.Tables[0].Rows.Count > 0)
                {
                    for (int iObj = 0; iObj < odsObjectTypes.Tables[0].Rows.Count; iObj++)
                    {
                        // A fresh array on each pass, so all eight entries are rebuilt with this
                        // object type's table names.
                        sSQLList = new string[8];
                        sUpdate = string.Empty;
                        // Convert.ToInt32 throws on a null OBJECT_TYPE. That exception reaches the
                        // outer catch, which shows the message, and nothing is saved.
                        int iObjectType = Convert.ToInt32(odsObjectTypes.Tables[0].Rows[iObj]["OBJECT_TYPE"]);
                        // sTableName is the data table for this object type. The call with true
                        // gives sRevTableName, which the revision queries (tables 2 and 3) and the
                        // revision updates use.
                        string sTableName = oTools.GetCustomObjectTableName(iObjectType, false);
                        string sRevTableName = oTools.GetCustomObjectTableName(iObjectType, true);

                        // Table 0 has one row per stored selection of an LOV-type character
                        // (LOV_TYPE=1). Each row carries the value, the description, the target
                        // column FIELD_NAME, and that column's CHARACTER_MAXIMUM_LENGTH as
                        // MAX_LENGTH. The ordering keeps rows of one object and character
                        // together.
                        sSQLList[0] = string.Format("*,SELECT OCL.OBJECT_TYPE,OCL.OBJECT_ID,CM.CHAR_ID,OCL.OBJECT_REV_NO,COT.FIELD_NAME,OCL.LOV_ID,LM.LOV_VALUE,LM.LOV_DESCRIPTION ,ISC.CHARACTER_MAXIMUM_LENGTH MAX_LENGTH,0 AS PROCESS_STATUS " +
                                                "FROM CUSTOM_CHAR_MSTR CM " +
                                                "INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON COT.CHAR_ID = CM.CHAR_ID AND OBJECT_TYPE = {0} " +
                                                "INNER JOIN CUSTOM_OBJECT_CHAR_LOV_VALUES OCL ON OCL.CHAR_ID=CM.CHAR_ID " +
                                                "INNER JOIN CUSTOM_LOV_MSTR LM ON LM.LOV_ID=OCL.LOV_ID " +
                                                "INNER JOIN INFORMATION_SCHEMA.COLUMNS ISC ON ISC.TABLE_NAME='{1}' AND ISC.COLUMN_NAME=COT.FIELD_NAME " +
                                                "WHERE CM.LOV_TYPE=1 " +
                                                "ORDER BY OCL.OBJECT_TYPE,OCL.OBJECT_ID,CM.CHAR_ID ", iObjectType, sTableName
                                                );

                        // Table 1 lists the distinct (type, id, revision) keys that have LOV
                        // values and also exist in sTableName. Each key yields at most one UPDATE
                        // statement.
                        sSQLList[1] = string.Format("*,SELECT DISTINCT OCD.OBJECT_TYPE,OCD.OBJECT_ID,OCD.OBJECT_REV_NO " +
                                                    "FROM  CUSTOM_OBJECT_CHAR_LOV_VALUES  OCL " +
                                                    "INNER JOIN {0} OCD ON OCD.OBJECT_ID=OCL.OBJECT_ID AND OCL.OBJECT_TYPE=OCD.OBJECT_TYPE AND OCL.OBJECT_REV_NO=OCD.OBJECT_REV_NO ", sTableName
                                                    );

                        // Table 2 has the same columns as table 0 but reads the selections from
                        // CUSTOM_OBJECT_CHAR_LOV_VALUES_REV.
                        sSQLList[2] = string.Format("*,SELECT OCL.OBJECT_TYPE,OCL.OBJECT_ID,CM.CHAR_ID,OCL.OBJECT_REV_NO,COT.FIELD_NAME,OCL.LOV_ID,LM.LOV_VALUE,LM.LOV_DESCRIPTION,ISC.CHARACTER_MAXIMUM_LENGTH MAX_LENGTH ,0 AS PROCESS_STATUS " +
                                                "FROM CUSTOM_CHAR_MSTR CM " +
                                                "INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON COT.CHAR_ID = CM.CHAR_ID AND OBJECT_TYPE = {0} " +
                                                "INNER JOIN CUSTOM_OBJECT_CHAR_LOV_VALUES_REV OCL ON OCL.CHAR_ID=CM.CHAR_ID " +
                                                "INNER JOIN CUSTOM_LOV_MSTR LM ON LM.LOV_ID=OCL.LOV_ID " +
                                                "INNER JOIN INFORMATION_SCHEMA.COLUMNS ISC ON ISC.TABLE_NAME='{1}' AND ISC.COLUMN_NAME=COT.FIELD_NAME " +
                                                "WHERE CM.LOV_TYPE=1 " +
                                                "ORDER BY OCL.OBJECT_TYPE,OCL.OBJECT_ID,CM.CHAR_ID ", iObjectType, sTableName
                                                );

                        // Table 3 lists the distinct revision keys from the _REV values that also
                        // exist in sRevTableName.
                        sSQLList[3] = string.Format("*,SELECT DISTINCT OCD.OBJECT_TYPE,OCD.OBJECT_ID,OCD.OBJECT_REV_NO " +
                                                    "FROM  CUSTOM_OBJECT_CHAR_LOV_VALUES_REV  OCL " +
                                                    "INNER JOIN  {0} OCD ON OCD.OBJECT_ID=OCL.OBJECT_ID AND OCL.OBJECT_TYPE=OCD.OBJECT_TYPE AND OCL.OBJECT_REV_NO=OCD.OBJECT_REV_NO ", sRevTableName
                                                    );

                        // Table 4 lists UI-customization fields with a non-blank default that
                        // belong to LOV characters of this object type. There is one UNION branch
                        // per kind of object, each pairing an OBJ_TYPE code with its
                        // CUSTOMIZE_OBJECT codes. The literal OBJECT label, and GENEALOGY_STRING
                        // where no genealogy is joined, feed the warning grid.
                        sSQLList[4] = string.Format("*,SELECT  'Document' AS OBJECT,G.GENEALOGY_STRING, OGV.VIEW_NAME,CM.CHAR_NAME,OTL.OBJ_TYPE,OGF.FIELD_NAME,OGF.DEFAULT_VALUE,OGF.DEFAULT_VALUE_INTERNAL,OGF.GENO_KEY,OGF.VIEW_ID,OGF.CUSTOMIZE_OBJECT,CCM.CHAR_ID,CCM.CLASS_ID " +
                                                "FROM OBJECT_GENO_FIELDS OGF " +
                                                "INNER JOIN GENEALOGY G ON G.GENO_KEY=OGF.GENO_KEY " +
                                                "INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON COT.FIELD_NAME = OGF.FIELD_NAME  AND COT.OBJECT_TYPE ={0} " +
                                                "INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=COT.CHAR_ID AND CM.LOV_TYPE=1 " +
                                                "INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CHAR_ID=CM.CHAR_ID " +
                                                "INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK OTL ON OTL.CLASS_ID=CCM.CLASS_ID AND OBJ_TYPE=0 AND OTL.OBJ_TYPE_ID=OGF.GENO_KEY " +
                                                "INNER JOIN OBJECT_GENO_VIEWS OGV ON OGV.VIEW_ID=OGF.VIEW_ID " +
                                                "WHERE IS_CUSTOM=1 AND ISNULL(LTRIM(OGF.DEFAULT_VALUE),'') <>'' AND " +
                                                "( CUSTOMIZE_OBJECT=0 OR CUSTOMIZE_OBJECT=1) " +
                                                "UNION " +
                                                "SELECT  'Task' AS OBJECT,G.GENEALOGY_STRING, OGV.VIEW_NAME,CM.CHAR_NAME,OTL.OBJ_TYPE,OGF.FIELD_NAME,OGF.DEFAULT_VALUE,OGF.DEFAULT_VALUE_INTERNAL,OGF.GENO_KEY ,OGF.VIEW_ID,OGF.CUSTOMIZE_OBJECT,CCM.CHAR_ID,CCM.CLASS_ID " +
                                                "FROM OBJECT_GENO_FIELDS OGF " +
                                                "INNER JOIN GENEALOGY G ON G.GENO_KEY=OGF.GENO_KEY " +
                                                "INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON COT.FIELD_NAME = OGF.FIELD_NAME  AND COT.OBJECT_TYPE ={0} " +
                                                "INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=COT.CHAR_ID AND CM.LOV_TYPE=1 " +
                                                "INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CHAR_ID=CM.CHAR_ID " +
                                                "INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK OTL ON OTL.CLASS_ID=CCM.CLASS_ID AND OBJ_TYPE=1 AND OTL.OBJ_TYPE_ID=OGF.GENO_KEY " +
                                                "INNER JOIN OBJECT_GENO_VIEWS OGV ON OGV.VIEW_ID=OGF.VIEW_ID " +
                                                "WHERE IS_CUSTOM=1 AND ISNULL(LTRIM(OGF.DEFAULT_VALUE),'') <>'' AND " +
                                                "( CUSTOMIZE_OBJECT=4 OR CUSTOMIZE_OBJECT=5) " +
                                                "UNION " +
                                                "SELECT  'Part' AS OBJECT,G.GENEALOGY_STRING, OGV.VIEW_NAME,CM.CHAR_NAME,OTL.OBJ_TYPE,OGF.FIELD_NAME,OGF.DEFAULT_VALUE,OGF.DEFAULT_VALUE_INTERNAL,OGF.GENO_KEY,OGF.VIEW_ID,OGF.CUSTOMIZE_OBJECT,CCM.CHAR_ID,CCM.CLASS_ID " +
                                                "FROM OBJECT_GENO_FIELDS OGF " +
                                                "INNER JOIN GENEALOGY G ON G.GENO_KEY=OGF.GENO_KEY " +
                                                "INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON COT.FIELD_NAME = OGF.FIELD_NAME  AND COT.OBJECT_TYPE ={0} " +
                                                "INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=COT.CHAR_ID AND CM.LOV_TYPE=1 " +
                                                "INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CHAR_ID=CM.CHAR_ID " +
                                                "INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK OTL ON OTL.CLASS_ID=CCM.CLASS_ID AND OBJ_TYPE=2 AND OTL.OBJ_TYPE_ID=OGF.GENO_KEY " +
                                                "INNER JOIN OBJECT_GENO_VIEWS OGV ON OGV.VIEW_ID=OGF.VIEW_ID " +
                                                "WHERE IS_CUSTOM=1 AND ISNULL(LTRIM(OGF.DEFAULT_VALUE),'') <>'' AND " +
                                                "( CUSTOMIZE_OBJECT=3 OR CUSTOMIZE_OBJECT=4) " +
                                                "UNION " +
                                                "SELECT  'Change Request' AS OBJECT,'Change Request' AS GENEALOGY_STRING, OGV.VIEW_NAME,CM.CHAR_NAME,OTL.OBJ_TYPE,OGF.FIELD_NAME,OGF.DEFAULT_VALUE,OGF.DEFAULT_VALUE_INTERNAL,OGF.GENO_KEY,OGF.VIEW_ID,OGF.CUSTOMIZE_OBJECT,CCM.CHAR_ID,CCM.CLASS_ID " +
                                                "FROM OBJECT_GENO_FIELDS OGF " +
                                                "INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON COT.FIELD_NAME = OGF.FIELD_NAME  AND COT.OBJECT_TYPE ={0} " +
                                                "INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=COT.CHAR_ID AND CM.LOV_TYPE=1 " +
                                                "INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CHAR_ID=CM.CHAR_ID " +
                                                "INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK OTL ON OTL.CLASS_ID=CCM.CLASS_ID AND OBJ_TYPE=3 AND OTL.OBJ_TYPE_ID=OGF.GENO_KEY " +
                                                "INNER JOIN OBJECT_GENO_VIEWS OGV ON OGV.VIEW_ID=OGF.VIEW_ID " +
                                                "WHERE IS_CUSTOM=1 AND ISNULL(LTRIM(OGF.DEFAULT_VALUE),'') <>'' AND " +
                                                "CUSTOMIZE_OBJECT=6 " +
                                                "UNION " +
                                                "SELECT  'Timesheet' AS OBJECT,'Timesheet' AS GENEALOGY_STRING, OGV.VIEW_NAME,CM.CHAR_NAME,OTL.OBJ_TYPE,OGF.FIELD_NAME,OGF.DEFAULT_VALUE,OGF.DEFAULT_VALUE_INTERNAL,OGF.GENO_KEY,OGF.VIEW_ID,OGF.CUSTOMIZE_OBJECT,CCM.CHAR_ID,CCM.CLASS_ID " +
                                                "FROM OBJECT_GENO_FIELDS OGF " +
                                                "INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON COT.FIELD_NAME = OGF.FIELD_NAME  AND COT.OBJECT_TYPE ={0} " +
                                                "INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=COT.CHAR_ID AND CM.LOV_TYPE=1 " +
                                                "INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CHAR_ID=CM.CHAR_ID " +
                                                "INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK OTL ON OTL.CLASS_ID=CCM.CLASS_ID AND OBJ_TYPE=14 AND OTL.OBJ_TYPE_ID=OGF.GENO_KEY " +
                                                "INNER JOIN OBJECT_GENO_VIEWS OGV ON OGV.VIEW_ID=OGF.VIEW_ID " +
                                                "WHERE IS_CUSTOM=1 AND ISNULL(LTRIM(OGF.DEFAULT_VALUE),'') <>'' AND " +
                                                "CUSTOMIZE_OBJECT=7 ", iObjectType);

                        // Table 5 is the whole LOV master. It maps each stored default entry back
                        // to its LOV row, either by LOV_ID or by the old LOV_DISPLAY text.
                        sSQLList[5] = "*,select LOV_ID,CLASS_ID,CHAR_ID,LOV_VALUE,LOV_DESCRIPTION,LOV_DISPLAY from CUSTOM_LOV_MSTR ORDER BY CLASS_ID,CHAR_ID,LOV_DISPLAY";

                        // Table 6 holds the LOV selections of LOV-type order-rule entries. They
                        // are ordered by rule, then by LOV_VALUE, and the rebuilt rule text lists
                        // entries in that order.
                        sSQLList[6] = "*,SELECT RC.CUSTOM_RULE_ID,RC.RULE_ID,RC.OBJECT_TYPE,RC.CLASS_ID,RC.CHAR_ID,RC.LOV_TYPE,RC.CONSIDER_ALL_LOV,RCD.LOV_ID " +
                                    ",LM.LOV_VALUE,LM.LOV_DESCRIPTION,LM.LOV_DISPLAY " +
                                    "FROM ORDER_RULE_CUSTOM_DTLS RC " +
                                    "INNER JOIN ORDER_RULE_CUSTOM_LOV_DTLS RCD ON RCD.CUSTOM_RULE_ID=RC.CUSTOM_RULE_ID " +
                                    "INNER JOIN CUSTOM_LOV_MSTR LM ON LM.LOV_ID=RCD.LOV_ID " +
                                    "WHERE RC.LOV_TYPE=1 " +
                                    "ORDER BY CUSTOM_RULE_ID,LOV_VALUE ";
                        // Table 7 lists the rule IDs to rebuild. Tables 5–7 do not use
                        // iObjectType, so every pass of the loop reads the same rows for them.
                        sSQLList[7] = "*,SELECT CUSTOM_RULE_ID  FROM ORDER_RULE_CUSTOM_DTLS RC WHERE RC.LOV_TYPE=1";

                        // One call runs all eight queries. A failure aborts the whole save with
                        // nothing written.
                        iExecStatus = oTools.GetData(oTools.Native, sSQLList, ref odsCursor, ref sMessage);
                        if (iExecStatus != 1)
                        {
                            MessageBox.Show(sMessage, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        //--------------------------------------------------------------
                        // ODS LIST
                        //--------------------------------------------------------------
                        //   0	-	Format the custom properties
                        //   1	-	Distinct Object ID
                        //   2	-	Format the Rev Custom Properties
                        //   3	-	Distinct Rev Object ID  
                        //   4	-	Default Value custom 
                        //   5 -	LOV table 
                        //   6 -	Rule Custom-LOV (Dtls Table) 
                        //   7 -	Custom Dtls
                        //--------------------------------------------------------------
                        //5	-LOV Table:
                        //LOV_ID LOV_VALUE LOV_DESCRIPTION CLASS_ID CHAR_ID LOV_DISPLAY
                        //--------------------------------------------------------------
                        //7-Custom LOv Dtls
                        //CUSTOM_RULE_ID
                        //------------------------------------------------------
                        //4 - Default value Tables fields
                        //GenealogyString	OBJECT	VIEW_NAME	CHAR_NAME	OBJ_TYPE	FIELD_NAME	DEFAULT_VALUE	DEFAULT_VALUE_INTERNAL	GENO_KEY	VIEW_ID	CUSTOMIZE_OBJECT	CHAR_ID	CLASS_ID
                        //-------------------------------------------------------------------

                        DataRow odrRow = null;
                        DataRow[] odrSelect = null;
                        DataRow odrOrgValue = null;
                        string sCharValues = string.Empty;
                        // Holds the rows of one object revision so its distinct CHAR_IDs can be
                        // taken from them.
                        DataTable odtDistObjRow = new DataTable();
                        List<int> oiListCharDistinct = new List<int>();
                        // Column length limit for the current character, less room for the "..."
                        // suffix.
                        int iDisplayLength = 0;

                        // Both tables are needed: table 1 supplies the keys and table 0 supplies
                        // the values. The Count > 1 check keeps index 1 in range.
                        if (odsCursor != null && odsCursor.Tables.Count > 1 && odsCursor.Tables[0].Rows.Count > 0
                            && odsCursor.Tables[1].Rows.Count > 0)
                        {
                            // One pass per object revision. Any assignments built in the pass go
                            // into a single UPDATE for that revision.
                            for (int i = 0; i < odsCursor.Tables[1].Rows.Count; i++)
                            {
                                sCharValues = string.Empty;
                                odrOrgValue = odsCursor.Tables[1].Rows[i];
                                // The filter is built from the key values without quotes, so the
                                // keys must be numeric for the DataTable.Select expression to
                                // parse.
                                odrSelect = odsCursor.Tables[0].Select("OBJECT_TYPE=" + odrOrgValue["OBJECT_TYPE"].ToString()
                                                      + " AND OBJECT_ID=" + odrOrgValue["OBJECT_ID"].ToString()
                                                      + " AND OBJECT_REV_NO=" + odrOrgValue["OBJECT_REV_NO"].ToString());
                                if (odrSelect.Length > 0)
                                {
                                    // CopyToDataTable throws on an empty source. The Length check
                                    // above ensures at least one row.
                                    odtDistObjRow = odrSelect.CopyToDataTable();
                                    // Field<int> requires CHAR_ID to be an Int32 column; any other
                                    // type throws InvalidCastException, which reaches the outer
                                    // catch. Each distinct character becomes one column
                                    // assignment.
                                    oiListCharDistinct = odtDistObjRow.AsEnumerable().Select(r => r.Field<int>("CHAR_ID")).Distinct().ToList();
                                    for (int i1 = 0; i1 < oiListCharDistinct.Count; i1++) //Take char By char
                                    {
                                        sCharValues = string.Empty;
                                        // Filters again with CHAR_ID added, so the selections of
                                        // one character form one comma list, in the query's ORDER
                                        // BY order.
                                        odrSelect = odsCursor.Tables[0].Select("OBJECT_TYPE=" + odrOrgValue["OBJECT_TYPE"].ToString()
                                                      + " AND OBJECT_ID=" + odrOrgValue["OBJECT_ID"].ToString()
                                                      + " AND OBJECT_REV_NO=" + odrOrgValue["OBJECT_REV_NO"].ToString()
                                                      + " AND CHAR_ID=" + oiListCharDistinct[i1].ToString());
                                        if (odrSelect.Length > 0)
                                        {
                                            for (int j = 0; j < odrSelect.Length; j++)
                                            {
                                                // A separator goes before every entry except the
                                                // first, so two selections with ValueDescription
                                                // give "A(Alpha),B(Beta)".
                                                if (sCharValues.Length > 0)
                                                {
                                                    sCharValues += ",";
                                                }
                                                if (iType == (int)LovDisplayPattern.Value)
                                                {
                                                    sCharValues += odrSelect[j]["LOV_VALUE"].ToString();
                                                }
                                                else if (iType == (int)LovDisplayPattern.Description)
                                                {
                                                    sCharValues += odrSelect[j]["LOV_DESCRIPTION"].ToString();
                                                }
                                                else if (iType == (int)LovDisplayPattern.ValueDescription)
                                                {
                                                    sCharValues += odrSelect[j]["LOV_VALUE"].ToString() + "(" + odrSelect[j]["LOV_DESCRIPTION"].ToString() + ")";
                                                }
                                                else if (iType == (int)LovDisplayPattern.DescriptionValue)
                                                {
                                                    sCharValues += odrSelect[j]["LOV_DESCRIPTION"].ToString() + "(" + odrSelect[j]["LOV_VALUE"].ToString() + ")";
                                                }
                                                // MAX_LENGTH comes from the current row. A null or
                                                // unparsable value leaves iDisplayLength at 0 after
                                                // TryParse.
                                                int.TryParse(odrSelect[j]["MAX_LENGTH"].ToString(), out iDisplayLength);
                                                // Reserves three characters for "...". For example,
                                                // MAX_LENGTH 50 gives a limit of 47.
                                                iDisplayLength = iDisplayLength - 3;
                                                // Checked after every append. With limit 47, a list
                                                // that reaches 52 characters is cut to 47 plus
                                                // "...", giving exactly 50, and the remaining
                                                // selections of this character are skipped.
                                                if (sCharValues.Length > iDisplayLength)
                                                {
                                                    sCharValues = sCharValues.Substring(0, iDisplayLength) + "...";
                                                    break;
                                                }

                                            }
                                            // An empty list, such as one made only of blank
                                            // values, adds no assignment for this character.
                                            if (sCharValues.Length > 0)
                                            {
                                                if (sUpdate.Length > 0)
                                                {
                                                    sUpdate += ",";
                                                }
                                                // The CHAR_ID and OBJECT_TYPE join gives every row
                                                // of one character the same column, so the first
                                                // row's FIELD_NAME is used. Several characters chain
                                                // into " F1 ='A,B', F2 ='C'".
                                                sUpdate += " " + odrSelect[0]["FIELD_NAME"].ToString() + " ='" + oTools.CompileSQL(sCharValues) + "'";
                                            }
                                        }
                                    }
                                    // One UPDATE per revision covers all its columns. Resetting
                                    // sUpdate afterwards keeps one revision's assignments out of
                                    // the next.
                                    if (sUpdate.Length > 0)
                                    {
                                        // {0} takes the assignment list, {1}–{3} the revision key,
                                        // and {4} the data table.
                                        sMessage = " UPDATE {4} SET {0} Where OBJECT_TYPE={1} AND OBJECT_ID={2} AND " +
                                                        "OBJECT_REV_NO={3}";

                                        sMessage = string.Format(sMessage, sUpdate
                                                                                , odrOrgValue["OBJECT_TYPE"].ToString()
                                                                                , odrOrgValue["OBJECT_ID"].ToString()
                                                                                , odrOrgValue["OBJECT_REV_NO"].ToString()
                                                                                , sTableName
                                                                               );

                                        oSQLList.Add(sMessage);
                                        sUpdate = string.Empty;
                                    }
                                }
                            }

                        }
                        //-------------------------------------------
                        //For Rev Values
                        //-------------------------------------------
                        if (odsCursor != null && odsCursor.Tables.Count > 3 && odsCursor.Tables[2].Rows.Count > 0
                            && odsCursor.Tables[3].Rows.Count > 0)
                        {
                            // Mirrors the block above for revision data: keys come from table 3,
                            // values from table 2, and the UPDATE targets sRevTableName. A change
                            // to one block usually needs the same change in the other.
                            for (int i = 0; i < odsCursor.Tables[3].Rows.Count; i++)
                            {
                                sCharValues = string.Empty;
                                odrOrgValue = odsCursor.Tables[3].Rows[i];
                                odrSelect = odsCursor.Tables[2].Select("OBJECT_TYPE=" + odrOrgValue["OBJECT_TYPE"].ToString()
                                                      + " AND OBJECT_ID=" + odrOrgValue["OBJECT_ID"].ToString()
                                                      + " AND OBJECT_REV_NO=" + odrOrgValue["OBJECT_REV_NO"].ToString());
                                if (odrSelect.Length > 0)
                                {
                                    odtDistObjRow = odrSelect.CopyToDataTable();
                                    // Same distinct-character step as for current data. It also
                                    // needs CHAR_ID to be an Int32 column.
                                    oiListCharDistinct = odtDistObjRow.AsEnumerable().Select(r => r.Field<int>("CHAR_ID")).Distinct().ToList();
                                    for (int i1 = 0; i1 < oiListCharDistinct.Count; i1++)
                                    {
                                        sCharValues = string.Empty;
                                        odrSelect = odsCursor.Tables[2].Select("OBJECT_TYPE=" + odrOrgValue["OBJECT_TYPE"].ToString()
                                                      + " AND OBJECT_ID=" + odrOrgValue["OBJECT_ID"].ToString()
                                                      + " AND OBJECT_REV_NO=" + odrOrgValue["OBJECT_REV_NO"].ToString()
                                                      + " AND CHAR_ID=" + oiListCharDistinct[i1].ToString());
                                        if (odrSelect.Length > 0)
                                        {
                                            for (int j = 0; j < odrSelect.Length; j++)
                                            {
                                                if (sCharValues.Length > 0)
                                                {
                                                    sCharValues += ",";
                                                }
                                                if (iType == (int)LovDisplayPattern.Value)
                                                {
                                                    sCharValues += odrSelect[j]["LOV_VALUE"].ToString();
                                                }
                                                else if (iType == (int)LovDisplayPattern.Description)
                                                {
                                                    sCharValues += odrSelect[j]["LOV_DESCRIPTION"].ToString();
                                                }
                                                else if (iType == (int)LovDisplayPattern.ValueDescription)
                                                {
                                                    sCharValues += odrSelect[j]["LOV_VALUE"].ToString() + "(" + odrSelect[j]["LOV_DESCRIPTION"].ToString() + ")";
                                                }
                                                else if (iType == (int)LovDisplayPattern.DescriptionValue)
                                                {
                                                    sCharValues += odrSelect[j]["LOV_DESCRIPTION"].ToString() + "(" + odrSelect[j]["LOV_VALUE"].ToString() + ")";
                                                }
                                                // Same limit as above: MAX_LENGTH minus 3, leaving
                                                // room for the "..." suffix.
                                                int.TryParse(odrSelect[j]["MAX_LENGTH"].ToString(), out iDisplayLength);
                                                iDisplayLength = iDisplayLength - 3;
                                                // Same cut as above. A list over the limit is
                                                // trimmed and ends with "...", and the rest of this
                                                // character's selections are skipped.
                                                if (sCharValues.Length > iDisplayLength)
                                                {
                                                    sCharValues = sCharValues.Substring(0, iDisplayLength) + "...";
                                                    break;
                                                }

                                            }
                                            if (sCharValues.Length > 0)
                                            {
                                                if (sUpdate.Length > 0)
                                                {
                                                    sUpdate += ",";
                                                }
                                                sUpdate += " " + odrSelect[0]["FIELD_NAME"].ToString() + " ='" + oTools.CompileSQL(sCharValues) + "'";
                                            }
                                        }
                                    }
                                    if (sUpdate.Length > 0)
                                    {
                                        sMessage = " UPDATE {4} SET {0} Where OBJECT_TYPE={1} AND OBJECT_ID={2} AND " +
                                                        "OBJECT_REV_NO={3}";

                                        // The same statement template as the current-data block,
                                        // with {4} now filled by sRevTableName.
                                        sMessage = string.Format(sMessage, sUpdate
                                                                                , odrOrgValue["OBJECT_TYPE"].ToString()
                                                                                , odrOrgValue["OBJECT_ID"].ToString()
                                                                                , odrOrgValue["OBJECT_REV_NO"].ToString()
                                                                                , sRevTableName
                                                                               );

                                        oSQLList.Add(sMessage);
                                        sUpdate = string.Empty;
                                    }
                                }
                            }
                        }

                        //-------------------------------------------
                        //For FORMAT_CUST_PROP
                        //-------------------------------------------
                        string sDefault = string.Empty;
                        // The internal companion of DEFAULT_VALUE: a comma list of LOV_IDs, used
                        // in place of the display text when present.
                        string sDefaultInt = string.Empty;
                        DataRow[] odrLOVValues = null;
                        int iCharId = 0;
                        int iClassId = 0;
                        string[] sDefaultList = null;
                        string[] sDefaultIntList = null;
                        string[] sSelectCharValue = null;
                        string sLovIds = string.Empty;
                        odrRow = null;
                        //--------------------------------------
                        if (odsCursor != null && odsCursor.Tables.Count > 5 && odsCursor.Tables[4].Rows.Count > 0
                            && odsCursor.Tables[5].Rows.Count > 0)
                        {
                            // One pass per customized field default from table 4. Each pass that
                            // has entries queues exactly one UPDATE of OBJECT_GENO_FIELDS.
                            for (int i = 0; i < odsCursor.Tables[4].Rows.Count; i++)
                            {
                                odrRow = odsCursor.Tables[4].Rows[i];
                                sCharValues = string.Empty;
                                sLovIds = string.Empty;
                                iCharId = 0;
                                iClassId = 0;
                                // DEFAULT_VALUE holds the display text in the old pattern.
                                // DEFAULT_VALUE_INTERNAL, when filled, holds the matching LOV_IDs.
                                sDefault = odrRow["DEFAULT_VALUE"].ToString();
                                sDefaultInt = odrRow["DEFAULT_VALUE_INTERNAL"].ToString();
                                // Used in the table 5 filter, which limits matches to LOV rows of
                                // this character and class.
                                iCharId = oTools.ConvertToInt(odrRow["CHAR_ID"].ToString());
                                iClassId = oTools.ConvertToInt(odrRow["CLASS_ID"].ToString());
                                //----------------------------------------------------
                                sDefaultList = sDefault.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                // RemoveEmptyEntries drops blanks, so "12,,15" yields two IDs and
                                // an empty internal value yields none.
                                sDefaultIntList = sDefaultInt.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                //----------------------------------------------------
                                //-------------
                                // Strings Mapping
                                //-------------
                                if (sDefaultList.Length > 0)
                                {
                                    // IDs are preferred because matching by ID does not depend on
                                    // the old display text. Without IDs, each display entry must
                                    // equal an old LOV_DISPLAY exactly.
                                    if (sDefaultIntList.Length > 0)
                                        sSelectCharValue = sDefaultIntList;
                                    else
                                        sSelectCharValue = sDefaultList;

                                    //-------------------
                                    for (int j = 0; j < sSelectCharValue.Length; j++)
                                    {
                                        // By ID the filter reads like "CHAR_ID=5 AND CLASS_ID=2
                                        // AND LOV_ID=12", unquoted, so each internal entry must be
                                        // numeric. By display the text is quoted after CompileSQL.
                                        // For example, internal "12,15" with the Description
                                        // pattern gives "Alpha,Beta".
                                        if (sDefaultIntList.Length > 0)
                                            odrSelect = odsCursor.Tables[5].Select(" CHAR_ID=" + iCharId + " AND CLASS_ID=" + iClassId
                                                                                    + " AND LOV_ID=" + sSelectCharValue[j]);
                                        else
                                            odrSelect = odsCursor.Tables[5].Select(" CHAR_ID=" + iCharId + " AND CLASS_ID=" + iClassId
                                                                                    + " AND LOV_DISPLAY='" + oTools.CompileSQL(sSelectCharValue[j]) + "'");

                                        // An entry with no matching LOV row is left out of the new
                                        // text, and no warning is recorded for it.
                                        if (odrSelect.Length > 0)
                                        {
                                            if (sLovIds.Length > 0)
                                            {
                                                sLovIds += ",";
                                            }
                                            sLovIds += odrSelect[0]["LOV_ID"].ToString();

                                            if (sCharValues.Length > 0)
                                            {
                                                sCharValues += ",";
                                            }


                                            // Only the first matching LOV row contributes to the
                                            // new text.
                                            if (iType == (int)LovDisplayPattern.Value)
                                            {
                                                sCharValues += odrSelect[0]["LOV_VALUE"].ToString();
                                            }
                                            else if (iType == (int)LovDisplayPattern.Description)
                                            {
                                                sCharValues += odrSelect[0]["LOV_DESCRIPTION"].ToString();
                                            }
                                            else if (iType == (int)LovDisplayPattern.ValueDescription)
                                            {
                                                sCharValues += odrSelect[0]["LOV_VALUE"].ToString() + "(" + odrSelect[0]["LOV_DESCRIPTION"].ToString() + ")";
                                            }
                                            else if (iType == (int)LovDisplayPattern.DescriptionValue)
                                            {
                                                sCharValues += odrSelect[0]["LOV_DESCRIPTION"].ToString() + "(" + odrSelect[0]["LOV_VALUE"].ToString() + ")";
                                            }
                                        }


                                    }
                                    // Caps the text at 1024 characters: the first 1021 plus "...".
                                    // For example, a 1030-character list is stored as 1024
                                    // characters.
                                    if (sCharValues.Length > 1024)
                                    {
                                        sCharValues = sCharValues.Substring(0, 1021) + "...";
                                    }

                                    //-------------------------------------
                                    string sQuery = " UPDATE OBJECT_GENO_FIELDS SET DEFAULT_VALUE='{0}' WHERE IS_CUSTOM=1 AND GENO_KEY={1} AND VIEW_ID={2} AND CUSTOMIZE_OBJECT ={3} AND FIELD_NAME='{4}'";

                                    // Only DEFAULT_VALUE is rewritten; DEFAULT_VALUE_INTERNAL is
                                    // left as is. If no entry matched, the field's default becomes
                                    // an empty string.
                                    sMessage = string.Format(sQuery, oTools.CompileSQL(sCharValues), odrRow["GENO_KEY"].ToString()
                                                                            , odrRow["VIEW_ID"].ToString()
                                                                            , odrRow["CUSTOMIZE_OBJECT"].ToString()
                                                                            , oTools.CompileSQL(odrRow["FIELD_NAME"].ToString())
                                                                           );
                                    oSQLList.Add(sMessage);
                                    // An old text of at least 1024 characters ending in "..." was
                                    // cut earlier, so its last entry is partial and any later ones
                                    // are gone. Such rows are listed for the warning whichever
                                    // list was used for matching. The length test runs first,
                                    // which keeps Substring in range.
                                    if (sDefault.Length >= 1024 && sDefault.Substring(sDefault.Length - 3, 3).Equals("..."))
                                    {
                                        try
                                        {
                                            // A failure while building a warning row is swallowed
                                            // here, so the row is left out of the warning list and
                                            // the save continues.
                                            odrOrgValue = odtOrgField.NewRow();

                                            odrOrgValue["Object"] = odrRow["OBJECT"];
                                            odrOrgValue["Genealogy"] = odrRow["GENEALOGY_STRING"];
                                            odrOrgValue["View Name"] = odrRow["VIEW_NAME"];
                                            odrOrgValue["Character Name"] = odrRow["CHAR_NAME"];
                                            odtOrgField.Rows.Add(odrOrgValue);
                                        }
                                        catch (Exception)
                                        {

                                        }
                                    }
                                }

                            }
                        }
                        //-------------------------------------------
                        //For FORMAT_CUST_RULE_LOV
                        //-------------------------------------------
                        if (odsCursor != null && odsCursor.Tables.Count > 7 && odsCursor.Tables[6].Rows.Count > 0
                            && odsCursor.Tables[7].Rows.Count > 0)
                        {
                            /*
                             * LISTS
                             * 6 : select displayable Values
                             * 7 : select distinct lists
                             */
                            sDefault = string.Empty;

                            oiListCharDistinct.Clear();
                            // One pass per LOV-type rule ID from table 7.
                            for (int i = 0; i < odsCursor.Tables[7].Rows.Count; i++)
                            {
                                sDefault = string.Empty;
                                // The rule's LOV rows, in LOV_VALUE order from the query.
                                odrLOVValues = odsCursor.Tables[6].Select("CUSTOM_RULE_ID=" + odsCursor.Tables[7].Rows[i]["CUSTOM_RULE_ID"].ToString());
                                // A rule with no LOV rows gets no update and keeps its old VALUE.
                                if (odrLOVValues.Length > 0)
                                {
                                    for (int j = 0; j < odrLOVValues.Length; j++)
                                    {
                                        if (sDefault.Length > 0)
                                        {
                                            sDefault += ",";
                                        }
                                        if (iType == (int)LovDisplayPattern.Value)
                                        {
                                            sDefault += odrLOVValues[j]["LOV_VALUE"].ToString();
                                        }
                                        else if (iType == (int)LovDisplayPattern.Description)
                                        {
                                            sDefault += odrLOVValues[j]["LOV_DESCRIPTION"].ToString();
                                        }
                                        else if (iType == (int)LovDisplayPattern.ValueDescription)
                                        {
                                            sDefault += odrLOVValues[j]["LOV_VALUE"].ToString() + "(" + odrLOVValues[j]["LOV_DESCRIPTION"].ToString() + ")";
                                        }
                                        else if (iType == (int)LovDisplayPattern.DescriptionValue)
                                        {
                                            sDefault += odrLOVValues[j]["LOV_DESCRIPTION"].ToString() + "(" + odrLOVValues[j]["LOV_VALUE"].ToString() + ")";
                                        }
                                    }
                                    // The rule's VALUE is rebuilt in full from its LOV rows.
                                    // Unlike the field defaults above, no length cap is applied
                                    // here.
                                    sMessage = string.Format(" UPDATE ORDER_RULE_CUSTOM_DTLS SET  VALUE='{0}' WHERE CUSTOM_RULE_ID={1}", oTools.CompileSQL(sDefault)
                                                                                                        , odsCursor.Tables[7].Rows[i]["CUSTOM_RULE_ID"].ToString());
                                    oSQLList.Add(sMessage);
                                }
                            }
                        }
                    }
                }

                //--------------------------
                // Total Actions
                //--------------------------

                sMessage = string.Format("UPDATE SYS_CONFIG SET FORMAT_CUST_LOV={0}", iType);
                // Queued last, after all the data rewrites. On the next opening, the Load handler
                // reads this code to preselect the option and disable Apply for it.
                oSQLList.Add(sMessage);

                //Execute


                if (oSQLList.Count > 0)
                {
                    // The queued statements are copied into a string array for ExecuteSQL, and
                    // sTemp is sized to match. The list always holds at least the CUSTOM_LOV_MSTR
                    // and SYS_CONFIG updates, so this branch always runs.
                    sSQLList = new string[oSQLList.Count];
                    string[] sTemp = new string[oSQLList.Count];
                    oSQLList.CopyTo(sSQLList);
                    sMessage = string.Empty;
                    // sMessage is cleared first, so any text afterwards comes from this call
                    // alone.
                    iExecStatus = oTools.ExecuteSQL(oTools.Native, sSQLList, ref sTemp, ref sMessage);
                    oSQLList.Clear();
                    // On failure the message is shown with an Information icon and the form stays
                    // open. No warning grid is offered in that case.
                    if (iExecStatus != 1)
                    {
                        MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                // 1 here means the whole batch ran successfully.
                if (iExecStatus == 1)
                {
                    // When warnings exist, the form stays open after the optional grid. Only the
                    // plain success branch closes it.
                    if (odtOrgField != null && odtOrgField.Rows.Count > 0)
                    {
                        DialogResult dialogResult = MessageBox.Show("Updated successfully with warnings. Do you want see the details?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            // The grid shows the Object, Genealogy, View Name and Character Name
                            // of each field whose old default had been cut short.
                            frmHelpGrid oHelp = new frmHelpGrid("The default value of LOV type custom characters are not updated properly for some of the custom views in UI customization.", odtOrgField);
                            oHelp.ShowDialog();
                        }

                    }
                    else
                    {
                        MessageBox.Show("Successfully updated", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a bad filter expression or a failed conversion, lands
                // here. If it happens before ExecuteSQL, nothing has been written.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Runs on every exit path, including the early returns above.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck. Each handler acts only when its own
        /// button becomes checked, disabling Apply when that option equals the stored code. For
        /// example, with stored code 2, picking Value enables Apply and returning to
        /// Value(Description) disables it.
        /// </summary>
        private void optValue_CheckedChanged(object sender, EventArgs e)
        {
            if (optValue.Checked && iExistingPatern == (int)LovDisplayPattern.Value)
            {
                btnapply.Enabled = false;
            }
            else if (optValue.Checked && iExistingPatern != (int)LovDisplayPattern.Value)
            {
                btnapply.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule for Description (code 1): Apply stays enabled only when this option differs
        /// from the stored code.
        /// </summary>
        private void optDescription_CheckedChanged(object sender, EventArgs e)
        {
            if (optDescription.Checked && iExistingPatern == (int)LovDisplayPattern.Description)
            {
                btnapply.Enabled = false;
            }
            else if (optDescription.Checked && iExistingPatern != (int)LovDisplayPattern.Description)
            {
                btnapply.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule for Value(Description) (code 2).
        /// </summary>
        private void optValDesc_CheckedChanged(object sender, EventArgs e)
        {
            if (optValDesc.Checked && iExistingPatern == (int)LovDisplayPattern.ValueDescription)
            {
                btnapply.Enabled = false;
            }
            else if (optValDesc.Checked && iExistingPatern != (int)LovDisplayPattern.ValueDescription)
            {
                btnapply.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule for Description(Value) (code 3). Because iExistingPatern starts at -1, any
        /// option enables Apply when no stored code was read.
        /// </summary>
        private void optDescVal_CheckedChanged(object sender, EventArgs e)
        {
            if (optDescVal.Checked && iExistingPatern == (int)LovDisplayPattern.DescriptionValue)
            {
                btnapply.Enabled = false;
            }
            else if (optDescVal.Checked && iExistingPatern != (int)LovDisplayPattern.DescriptionValue)
            {
                btnapply.Enabled = true;
            }
        }
    }
}
