/*
 * Opens a SQL Server connection from an encrypted connection string and runs SQL through it.
 * SetConnection reads an XML config file beside the executable, finds the connection-string row,
 * decrypts it with the fixed-phrase Cryptography.Decrypt_String and opens the shared oCON. GetData
 * and ExecuteSQL call it first and close oCON in their finally blocks, so the connection stays
 * open only for one call and the config is read again on every call. Results and error messages
 * come back through ref parameters.
 */
namespace WrenchUtility
{
    /// <summary>
    /// DbConnection Class.
    /// </summary>
    public class DBConnection
    {
        /// <summary>
        /// Sql Connection Object to the database.
        /// </summary>        
        public System.Data.SqlClient.SqlConnection oCON = new System.Data.SqlClient.SqlConnection();

        /// <summary>
        /// Login Name
        /// </summary>    
        public string sLoginName = string.Empty;

        /// <summary>
        /// This function is to set connection with the Database Server
        /// </summary>
        /// <param name="rsErr">Error Description</param>
        /// <returns></returns>
        public int SetConnection(ref string rsErr)
        {
            int iRetVal = 1;

            try
            {
                // Only a closed connection is configured and opened; any other state, such as
                // already open, skips everything and returns 1.
                if (oCON.State == System.Data.ConnectionState.Closed)
                {
                    if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\EPCSysConfig.xml"))
                    {
                        string vsErrorDescription = string.Empty;
                        string vsConnectString = string.Empty;

                        System.Data.DataSet odsConfigValues = new System.Data.DataSet();

                        odsConfigValues.ReadXml(System.Windows.Forms.Application.StartupPath + "\\EPCSysConfig.xml");

                        if (odsConfigValues != null && odsConfigValues.Tables.Count > 0 && odsConfigValues.Tables[0].Rows.Count > 0)
                        {
                            // Only the first table is searched, and only the first matching row is
                            // used.
                            System.Data.DataRow[] oRows = odsConfigValues.Tables[0].Select("KEY_NAME='Native DB Connect String'");
                            if (oRows.Length > 0)
                            {
                                // The return code is not checked: a failed decrypt, like a missing
                                // row, leaves vsConnectString empty, which the next test reports.
                                Cryptography.Decrypt_String(oRows[0]["KEY_VALUE"].ToString(), ref vsConnectString, ref vsErrorDescription);
                            }

                            if (vsConnectString.Trim().Length == 0)
                            {
                                iRetVal = -1;
                                rsErr = "Failed to connect to database.Configuration file contains invalid details.";
                                return iRetVal;
                            }

                            oCON.ConnectionString = vsConnectString;
                            // A bad connection string or unreachable server throws here and ends
                            // as -1 with the exception message.
                            oCON.Open();
                        }
                        else
                        {
                            iRetVal = -1;
                            rsErr = "Failed to connect to database.Configuration file contains invalid details.";
                            return iRetVal;
                        }
                        odsConfigValues = null;
                    }
                    else
                    {
                        iRetVal = -1;
                        rsErr = "Failed to connect to database.Cannot find the configuration file.";
                        return iRetVal;
                    }
                }
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                iRetVal = -1;
            }
            return iRetVal;
        }

        /// <summary>
        /// Executes Sql statement and retreives records from the database
        /// </summary>
        /// <param name="sSql">Sql Cammand</param>
        /// <param name="oDsResult">Table object</param>
        /// <param name="rsErr">Error Description</param>
        /// <returns></returns>
        public int GetData(string sSql, ref System.Data.DataSet oDsResult, ref string rsErr)
        {
            System.Data.SqlClient.SqlCommand oCmd = new System.Data.SqlClient.SqlCommand();
            System.Data.SqlClient.SqlDataAdapter oUDA = null;
            int iRetVal = 1;
            string vsConnectError = string.Empty;

            try
            {
                // GetData returns 0 on any failure, unlike SetConnection and ExecuteSQL, which
                // return -1.
                if (SetConnection(ref vsConnectError) != 1)
                {
                    rsErr = vsConnectError;
                    return 0;
                }

                oCmd.Connection = oCON;
                oUDA = new System.Data.SqlClient.SqlDataAdapter(oCmd);
                // sSql runs exactly as passed, with no parameters.
                oCmd.CommandText = sSql;
                // Fill adds tables to the caller's DataSet, which must already exist; passing null
                // throws and is reported as failure.
                oUDA.Fill(oDsResult);
                iRetVal = 1;
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                iRetVal = 0;
            }
            finally
            {
                // Closing after every call means each new call goes through SetConnection again,
                // rereading and decrypting the config.
                if (oCON.State == System.Data.ConnectionState.Open) oCON.Close();
                if (oCmd != null) oCmd = null;
                if (oUDA != null) oUDA = null;
            }

            return iRetVal;
        }

        /// <summary>
        /// Executes SQL statement and save the records into the database.
        /// </summary>
        /// <param name="sSql">SQL Statement</param>
        /// <param name="riRtResult">Returning value of result</param>
        /// <param name="rsErr">Error Description</param>
        /// <returns></returns>
        public int ExecuteSQL(string sSql, ref int riRtResult, ref string rsErr)
        {
            System.Data.SqlClient.SqlCommand oCmd = new System.Data.SqlClient.SqlCommand();
            int iRetVal = 1;
            string vsConnectError = string.Empty;
            try
            {
                if (SetConnection(ref vsConnectError) != 1)
                {
                    rsErr = vsConnectError;
                    return -1;
                }
                oCmd.Connection = oCON;
                oCmd.CommandText = sSql;
                // ExecuteNonQuery gives rows affected for INSERT, UPDATE and DELETE and -1 for
                // other statements; riRtResult is left unchanged when the call fails.
                riRtResult = oCmd.ExecuteNonQuery();
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                iRetVal = -1;
            }
            finally
            {
                if (oCON.State == System.Data.ConnectionState.Open) oCON.Close();
                if (oCmd != null) oCmd = null;
            }
            return iRetVal;
        }
    }

}
