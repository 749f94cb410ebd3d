using System;
using System.Data;
using WrenchUtility;

namespace Shared
{
    /// <summary>
    /// Tools Class.
    /// Shared helpers that the Wrench dialogs are handed: database access, conversions and the error log.
    /// </summary>
    public class Tools
    {
        /// <summary>
        /// The product's native database.
        /// </summary>
        public DBConnection Native = new DBConnection();

        /// <summary>
        /// Caption of the message boxes.
        /// </summary>
        public string ApplicationName = "Wrench";

        /// <summary>
        /// Reads each "name,statement" entry (name "*" for an unnamed table) into a table of a new DataSet, in order.
        /// </summary>
        /// <param name="roCon">Database connection</param>
        /// <param name="sSQL">Entries; null entries are skipped</param>
        /// <param name="rodsResult">Tables read</param>
        /// <param name="rsErr">Error Description</param>
        /// <returns>1 on success, less than 1 on failure</returns>
        public int GetData(DBConnection roCon, string[] sSQL, ref DataSet rodsResult, ref string rsErr)
        {
            int iRetVal = 1;

            try
            {
                rodsResult = new DataSet();
                for (int ii = 0; ii < sSQL.Length; ii++)
                {
                    if (sSQL[ii] == null) continue;

                    int iPos = sSQL[ii].IndexOf(',');
                    string sName = sSQL[ii].Substring(0, iPos).Trim();
                    DataSet odsTemp = new DataSet();

                    iRetVal = roCon.GetData(sSQL[ii].Substring(iPos + 1), ref odsTemp, ref rsErr);
                    if (iRetVal != 1) return iRetVal;

                    DataTable odtResult = odsTemp.Tables.Count > 0 ? odsTemp.Tables[0] : new DataTable();
                    odsTemp.Tables.Remove(odtResult);
                    odtResult.TableName = sName == "*" ? "Table" + rodsResult.Tables.Count : sName;
                    rodsResult.Tables.Add(odtResult);
                }
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                iRetVal = -1;
            }
            return iRetVal;
        }

        /// <summary>
        /// Runs each statement; stops at the first failure.
        /// </summary>
        /// <param name="roCon">Database connection</param>
        /// <param name="sSQL">Statements; null entries are skipped</param>
        /// <param name="rsResult">Rows changed by each statement</param>
        /// <param name="rsErr">Error Description</param>
        /// <returns>1 on success, the failing status otherwise</returns>
        public int ExecuteSQL(DBConnection roCon, string[] sSQL, ref string[] rsResult, ref string rsErr)
        {
            int iRetVal = 1;
            int iRows = 0;

            try
            {
                for (int ii = 0; ii < sSQL.Length; ii++)
                {
                    if (sSQL[ii] == null) continue;

                    iRetVal = roCon.ExecuteSQL(sSQL[ii], ref iRows, ref rsErr);
                    if (iRetVal != 1) return iRetVal;
                    if (rsResult != null && ii < rsResult.Length) rsResult[ii] = iRows.ToString();
                }
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                iRetVal = -1;
            }
            return iRetVal;
        }

        /// <summary>
        /// The number in the text, 0 where it is no number.
        /// </summary>
        public int ConvertToInt(string sValue)
        {
            int iRetVal = 0;
            int.TryParse(sValue, out iRetVal);
            return iRetVal;
        }

        /// <summary>
        /// A value made safe inside a SQL string literal.
        /// </summary>
        public string CompileSQL(string sValue)
        {
            return (sValue ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Appends an error to the log file beside the program.
        /// </summary>
        public void ErrorLog(string sDetails, string sMessage, string sExtra, string sFormName, string sModule)
        {
            string sLine = string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\t{3}\t{4}\t{5}\r\n", DateTime.Now, sModule, sFormName, sMessage, sExtra, sDetails);
            System.IO.File.AppendAllText(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "WrenchError.log"), sLine);
        }

        /// <summary>
        /// The table holding an object type's custom property values, or its revision twin.
        /// </summary>
        public string GetCustomObjectTableName(int iObjectType, bool bRev)
        {
            string sTableName = string.Empty;

            switch (iObjectType)
            {
                case 0:
                    sTableName = "DOCUMENT_CUSTOM_DATA"; break;
                case 1:
                    sTableName = "TASK_CUSTOM_DATA"; break;
                case 2:
                    sTableName = "PART_CUSTOM_DATA"; break;
                case 3:
                    sTableName = "CHANGE_REQUEST_CUSTOM_DATA"; break;
                case 14:
                    sTableName = "TIMESHEET_CUSTOM_DATA"; break;
            }

            if (bRev && sTableName.Length > 0)
                sTableName += "_REV";
            return sTableName;
        }
    }
}
