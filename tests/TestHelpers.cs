// Test helpers: the database that the dialogs run on (through the SQL Server stand-in), and a driver that
// answers modal dialogs and message boxes from a WinForms timer, so that no test waits on a screen.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WrenchUtility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WrenchUtility.Tests
{
    static class Db
    {
        // DBConnection reads its settings beside the program: here, the test host.
        public static string ConfigPath { get { return Path.Combine(Application.StartupPath, "EPCSysConfig.xml"); } }

        public static string TestFile(string sName) { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sName); }

        // The schema and the example's sample data, loaded anew.
        public static void Reset()
        {
            // Overwritten on every reset, so a changed configuration never carries over to the
            // next test.
            File.Copy(TestFile("EPCSysConfig.xml"), ConfigPath, true);
            Exec(File.ReadAllText(TestFile("schema.sql")) + File.ReadAllText(TestFile("sample-data.sql")));
        }

        public static void Exec(string sSql)
        {
            int iRows = 0;
            string sErr = string.Empty;
            // ExecuteSQL signals success with 1; otherwise its error text becomes the failure
            // message.
            Assert.True(new DBConnection().ExecuteSQL(sSql, ref iRows, ref sErr) == 1, sErr);
        }

        public static DataTable Query(string sSql)
        {
            DataSet odsResult = new DataSet();
            string sErr = string.Empty;
            Assert.True(new DBConnection().GetData(sSql, ref odsResult, ref sErr) == 1, sErr);
            return odsResult.Tables[0];
        }

        /// <summary>
        /// The first cell of the first row. A NULL becomes an empty string through ToString.
        /// </summary>
        public static string Value(string sSql) { return Query(sSql).Rows[0][0].ToString(); }
    }

    static class Ui
    {
        // Runs the handlers, in order, on each modal form that opens while the action runs; returns the texts
        // of the message boxes met. A form still open after 20 seconds is closed and the test fails.
        public static List<string> Answer(Action oAction, params Action<Form>[] oHandlers)
        {
            List<string> oMessages = new List<string>();
            Queue<Action<Form>> oQueue = new Queue<Action<Form>>(oHandlers);
            HashSet<Form> oSeen = new HashSet<Form>();
            DateTime dtEnd = DateTime.Now.AddSeconds(20);
            bool bTimedOut = false;
            // A WinForms timer ticks on the UI thread, also inside the message loop of a modal
            // dialog, so it can act while oAction is blocked in ShowDialog.
            Timer oTimer = new Timer { Interval = 50 };
            oTimer.Tick += (s, e) =>
            {
                // A form already handled may still be open while it closes; oSeen keeps it from
                // taking a second handler.
                Form oForm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !oSeen.Contains(f));
                if (oForm != null && oQueue.Count > 0)
                {
                    oSeen.Add(oForm);
                    string sText = MessageText(oForm);
                    if (sText != null) oMessages.Add(sText);
                    oQueue.Dequeue()(oForm);
                }
                else if (DateTime.Now > dtEnd)
                {
                    bTimedOut = true;
                    // Copied first, because closing a form changes Application.OpenForms.
                    foreach (Form oOpen in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) oOpen.Close();
                }
            };
            oTimer.Start();
            try { oAction(); }
            finally { oTimer.Stop(); }
            Assert.False(bTimedOut, "a dialog was left open");
            // Each handler must have run, so every expected dialog did appear.
            Assert.Empty(oQueue);
            return oMessages;
        }

        public static string MessageText(Form oForm)
        {
            // Only forms with a private msgbox_text field count as message boxes; any other form
            // gives null.
            var oField = oForm.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return oField == null ? null : (string)oField.GetValue(oForm);
        }

        public static void Press(Control oParent, string sText)
        {
            // "&" marks a mnemonic in button texts and is dropped before comparing. A missing
            // button throws.
            Control oButton = All(oParent).First(c => c is Button && c.Text.Replace("&", "") == sText);
            ((Button)oButton).PerformClick();
        }

        public static T Find<T>(Control oParent, string sName) where T : Control
        {
            return (T)All(oParent).First(c => c.Name == sName);
        }

        /// <summary>
        /// Depth first, each parent before its children.
        /// </summary>
        static IEnumerable<Control> All(Control oParent)
        {
            foreach (Control oChild in oParent.Controls)
            {
                yield return oChild;
                foreach (Control oGrandChild in All(oChild)) yield return oGrandChild;
            }
        }
    }
}
