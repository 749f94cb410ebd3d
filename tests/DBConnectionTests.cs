/*
 * Runs DBConnection against the database that Db.Reset loads. GetData fills a DataSet, and
 * ExecuteSQL returns the affected row count through a ref argument; both return 1 on success, or
 * -1 with the server's message. SetConnection is checked once with the settings file missing and
 * once with a file that has no connect string.
 */
using System.Data;
using System.IO;
using Xunit;

namespace WrenchUtility.Tests
{
    // DBConnection with the settings beside the program and the SQL Server stand-in over MariaDB.
    public class DBConnectionTests
    {
        [Fact]
        public void GetDataAndExecuteSqlReachTheDatabase()
        {
            Db.Reset();
            DBConnection oCon = new DBConnection();
            DataSet odsResult = new DataSet();
            string sErr = "";
            int iRows = 0;

            Assert.Equal(1, oCon.GetData("SELECT LOV_ID, LOV_DESCRIPTION FROM CUSTOM_LOV_MSTR WHERE CHAR_ID=2 ORDER BY LOV_ID", ref odsResult, ref sErr));
            // In the sample data, the first LOV of characteristic 2 by LOV_ID has id 4, and the
            // second is Aluminium.
            Assert.Equal(4, odsResult.Tables[0].Rows[0]["LOV_ID"]);
            Assert.Equal("Aluminium", odsResult.Tables[0].Rows[1]["LOV_DESCRIPTION"]);

            Assert.Equal(1, oCon.ExecuteSQL("UPDATE CUSTOM_LOV_MSTR SET LOV_DISPLAY='x' WHERE CHAR_ID=1", ref iRows, ref sErr));
            Assert.Equal(3, iRows);
            // The count is read back through a new DBConnection to confirm that the update was
            // stored.
            Assert.Equal("3", Db.Value("SELECT COUNT(*) FROM CUSTOM_LOV_MSTR WHERE LOV_DISPLAY='x'"));

            Assert.Equal(-1, oCon.ExecuteSQL("UPDATE NO_SUCH_TABLE SET X=1", ref iRows, ref sErr));
            Assert.StartsWith("Table 'wrench.NO_SUCH_TABLE' doesn't exist", sErr);
        }

        [Fact]
        public void SetConnectionNeedsTheSettingsAndTheirConnectString()
        {
            // The backup comes from the untouched test copy, and finally restores it, so later
            // tests can still connect when an assertion here fails.
            string sSaved = Db.ConfigPath + ".saved";
            File.Copy(Db.TestFile("EPCSysConfig.xml"), sSaved, true);
            try
            {
                string sErr = "";
                File.Delete(Db.ConfigPath);
                Assert.Equal(-1, new DBConnection().SetConnection(ref sErr));
                // The prefix and the cause are joined with no space between them.
                Assert.Equal("Failed to connect to database.Cannot find the configuration file.", sErr);

                // This is valid XML that holds only another key, so the file is found but gives no
                // connect string.
                File.WriteAllText(Db.ConfigPath, "<EPCSysConfig><CONFIG><KEY_NAME>Other</KEY_NAME><KEY_VALUE>x</KEY_VALUE></CONFIG></EPCSysConfig>");
                Assert.Equal(-1, new DBConnection().SetConnection(ref sErr));
                Assert.Equal("Failed to connect to database.Configuration file contains invalid details.", sErr);
            }
            finally
            {
                File.Copy(sSaved, Db.ConfigPath, true);
                File.Delete(sSaved);
            }
        }
    }
}
