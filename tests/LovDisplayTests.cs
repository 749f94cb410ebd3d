/*
 * Opens frmSetCustomLovDispStyle on freshly reset sample data, picks a display pattern with its
 * radio buttons, presses Apply, then reads the database to check the result. A pattern rewrites
 * LOV_DISPLAY in CUSTOM_LOV_MSTR, the stored characteristic values of current and revision
 * documents, UI default values and order rule values, and stores the chosen pattern in SYS_CONFIG.
 * Ui.Answer answers the message boxes the form raises. Further cases cover when Apply is enabled,
 * cutting at column length, warnings with details, failures that change nothing, and a failed read
 * at open.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Shared;
using Xunit;

namespace WrenchUtility.Tests
{
    // Set Custom LOV Display Pattern: frmSetCustomLovDispStyle as the example opens it, on the sample data.
    public class LovDisplayTests
    {
        /// <summary>
        /// Each call builds a fresh Tools and form. Show is non-modal, so the test carries on,
        /// while the message boxes the form raises are modal and are caught by Ui.Answer.
        /// </summary>
        static Form Open()
        {
            Tools oTools = new Tools();
            Form oForm = new frmSetCustomLovDispStyle(ref oTools);
            oForm.Show();
            return oForm;
        }

        static RadioButton Option(Form oForm, string sName) { return Ui.Find<RadioButton>(oForm, sName); }

        // Checks the pattern and applies it; "Successfully updated" is answered and the dialog closes.
        static void Apply(string sOption)
        {
            Form oForm = Open();
            Option(oForm, sOption).Checked = true;
            // Exactly one message box may appear. Pressing OK on it ends Apply, and afterwards the
            // form must be disposed.
            Assert.Equal(new[] { "Successfully updated" }, Ui.Answer(() => Ui.Press(oForm, "Apply"), m => Ui.Press(m, "OK")));
            Assert.True(oForm.IsDisposed);
        }

        static string Custom(string sTable, string sColumn)
        {
            // OBJECT_TYPE 0 and OBJECT_ID 100 pick the sample document whose custom values the
            // tests read.
            return Db.Value("SELECT " + sColumn + " FROM " + sTable + " WHERE OBJECT_TYPE=0 AND OBJECT_ID=100");
        }

        // The values of one characteristic, in the order of their names: the statement leaves their order open.
        static string Sorted(string sValues) { return string.Join(",", sValues.Split(',').OrderBy(s => s)); }

        [Fact]
        public void ApplyDescriptionValueRewritesEveryLovValue()
        {
            Db.Reset();
            Apply("optDescVal");

            // optDescVal writes the description, then the value in brackets: value R with
            // description Red gives Red(R).
            Assert.Equal("Red(R)", Db.Value("SELECT LOV_DISPLAY FROM CUSTOM_LOV_MSTR WHERE LOV_ID=1"));
            Assert.Equal("Green(G),Red(R)", Sorted(Custom("DOCUMENT_CUSTOM_DATA", "CUSTOM_CHAR_1")));
            Assert.Equal("Steel(ST)", Custom("DOCUMENT_CUSTOM_DATA_REV", "CUSTOM_CHAR_2"));
            Assert.Equal("Red(R),Blue(B)", Db.Value("SELECT DEFAULT_VALUE FROM OBJECT_GENO_FIELDS WHERE GENO_KEY=500"));
            Assert.Equal("Green(G),Red(R)", Db.Value("SELECT VALUE FROM ORDER_RULE_CUSTOM_DTLS WHERE CUSTOM_RULE_ID=1"));
            // FORMAT_CUST_LOV records the pattern; these tests show 3 for optDescVal, 1 for
            // optDescription and 0 for optValue.
            Assert.Equal("3", Db.Value("SELECT FORMAT_CUST_LOV FROM SYS_CONFIG"));

            // Reopening the form must preselect the pattern just stored.
            Form oForm = Open();
            Assert.True(Option(oForm, "optDescVal").Checked);
            oForm.Close();
        }

        [Fact]
        public void ApplyIsEnabledOnlyForAnotherPattern()
        {
            Db.Reset();
            Form oForm = Open();
            Button oApply = Ui.Find<Button>(oForm, "btnapply");
            // The sample data stores pattern 0, so optValue starts checked, and Apply stays
            // disabled until a different pattern is picked.
            Assert.True(Option(oForm, "optValue").Checked);
            Assert.False(oApply.Enabled);

            Option(oForm, "optDescription").Checked = true;
            Assert.True(oApply.Enabled);
            Option(oForm, "optValue").Checked = true;
            Assert.False(oApply.Enabled);
            oForm.Close();
        }

        [Fact]
        public void EachPatternFormsTheCurrentAndRevisionValues()
        {
            // Also a UI default value kept only as the displayed text, found in the pattern it was stored in.
            Db.Reset();
            Db.Exec("INSERT INTO OBJECT_GENO_VIEWS VALUES (9, 'Text View');" +
                    "INSERT INTO OBJECT_GENO_FIELDS VALUES (500, 9, 0, 'CUSTOM_CHAR_1', 1, 'G', NULL)");
            string sDefault = "SELECT DEFAULT_VALUE FROM OBJECT_GENO_FIELDS WHERE VIEW_ID=9";
            // The three patterns are applied in turn on the same data, so each must read values
            // written in the previous pattern: the default goes from G to Green, then G(Green),
            // then G.
            Apply("optDescription");
            Assert.Equal("Green,Red", Sorted(Custom("DOCUMENT_CUSTOM_DATA", "CUSTOM_CHAR_1")));
            Assert.Equal("Red", Custom("DOCUMENT_CUSTOM_DATA_REV", "CUSTOM_CHAR_1"));
            Assert.Equal("Green", Db.Value(sDefault));

            Apply("optValDesc");
            Assert.Equal("G(Green),R(Red)", Sorted(Custom("DOCUMENT_CUSTOM_DATA", "CUSTOM_CHAR_1")));
            Assert.Equal("R(Red)", Custom("DOCUMENT_CUSTOM_DATA_REV", "CUSTOM_CHAR_1"));
            Assert.Equal("G(Green)", Db.Value(sDefault));

            Apply("optValue");
            Assert.Equal("G,R", Sorted(Custom("DOCUMENT_CUSTOM_DATA", "CUSTOM_CHAR_1")));
            Assert.Equal("R", Custom("DOCUMENT_CUSTOM_DATA_REV", "CUSTOM_CHAR_1"));
            Assert.Equal("G", Db.Value(sDefault));
            Assert.Equal("0", Db.Value("SELECT FORMAT_CUST_LOV FROM SYS_CONFIG"));
        }

        [Fact]
        public void WithNoLinkedCharacteristicsTheLovsAndTheSettingStillChange()
        {
            Db.Reset();
            // With no links, no characteristic values are rewritten, yet the LOV display and the
            // setting must still change.
            Db.Exec("DELETE FROM CUSTOM_OBJECT_TYPE_CHAR_LINK");
            Apply("optDescription");
            Assert.Equal("Red", Db.Value("SELECT LOV_DISPLAY FROM CUSTOM_LOV_MSTR WHERE LOV_ID=1"));
            Assert.Equal("1", Db.Value("SELECT FORMAT_CUST_LOV FROM SYS_CONFIG"));
        }

        [Fact]
        public void ValuesAreCutAtTheColumnsLength()
        {
            // CUSTOM_CHAR_2 holds 12 characters: "Aluminium(AL)" does not fit.
            // A UI default value of two long LOV values passes 1024 characters: it is cut, and still written.
            Db.Reset();
            // Worked length: 510 + "(Y)," 4 + 510 + "(Z)" 3 = 1027, which is over 1024, so 1021
            // characters plus "..." are kept.
            string sLong = new string('y', 510);
            Db.Exec("INSERT INTO CUSTOM_LOV_MSTR VALUES (6, 10, 1, 'Y', '" + sLong + "', 'Y');" +
                    "INSERT INTO CUSTOM_LOV_MSTR VALUES (7, 10, 1, 'Z', '" + sLong + "', 'Z');" +
                    "INSERT INTO OBJECT_GENO_VIEWS VALUES (8, 'Long View');" +
                    "INSERT INTO OBJECT_GENO_FIELDS VALUES (500, 8, 0, 'CUSTOM_CHAR_1', 1, 'Y,Z', '6,7')");
            Apply("optDescVal");
            // Aluminium(AL) has 13 characters, so 9 are kept and "..." fills the 12.
            Assert.Equal("Aluminium...", Custom("DOCUMENT_CUSTOM_DATA", "CUSTOM_CHAR_2"));
            Assert.Equal((sLong + "(Y)," + sLong).Substring(0, 1021) + "...", Db.Value("SELECT DEFAULT_VALUE FROM OBJECT_GENO_FIELDS WHERE VIEW_ID=8"));
        }

        [Fact]
        public void ADefaultValueCutBeforeOffersTheDetails()
        {
            Db.Reset();
            Db.Exec("INSERT INTO OBJECT_GENO_VIEWS VALUES (8, 'Long View');" +
                    "INSERT INTO OBJECT_GENO_FIELDS VALUES (500, 8, 1, 'CUSTOM_CHAR_1', 1, '" + new string('R', 1021) + "...', '1')");
            Form oForm = Open();
            Option(oForm, "optValDesc").Checked = true;
            string[] sDetails = null;

            // The first handler answers Yes to the warning box. The second gets the details form,
            // which adds no message text, so only one message is collected.
            var oMessages = Ui.Answer(() => Ui.Press(oForm, "Apply"),
                m => Ui.Press(m, "Yes"),
                h =>
                {
                    DataTable odtShown = (DataTable)Ui.Find<DataGridView>(h, "grdDetails").DataSource;
                    // Each grid row is flattened to its cells joined by "|", so the rows can be
                    // compared in a single check.
                    sDetails = odtShown.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
                    Ui.Press(h, "Close");
                });

            Assert.Equal(new[] { "Updated successfully with warnings. Do you want see the details?" }, oMessages);
            // One row identifies the affected field: Document, Documents/Drawings, the view Long
            // View and the characteristic Colour.
            Assert.Equal(new[] { "Document|Documents/Drawings|Long View|Colour" }, sDetails);
            Assert.Equal("R(Red)", Db.Value("SELECT DEFAULT_VALUE FROM OBJECT_GENO_FIELDS WHERE VIEW_ID=8"));
            oForm.Close();
        }

        [Fact]
        public void AFailureDuringApplyIsShownAndChangesNothing()
        {
            // The object types can't be read; then an object type that is no number.
            foreach (string sBreak in new[] { "DROP TABLE CUSTOM_OBJECT_TYPE_CHAR_LINK", "INSERT INTO CUSTOM_OBJECT_TYPE_CHAR_LINK VALUES (NULL, 2, 'CUSTOM_CHAR_2')" })
            {
                Db.Reset();
                Db.Exec(sBreak);
                Form oForm = Open();
                Option(oForm, "optDescription").Checked = true;
                var oMessages = Ui.Answer(() => Ui.Press(oForm, "Apply"), m => Ui.Press(m, "OK"));
                Assert.NotEqual("Successfully updated", Assert.Single(oMessages));
                // Whatever the message says, the setting, the LOV display and the document value
                // keep their sample values, so a failure leaves none of the updates behind.
                Assert.Equal("0", Db.Value("SELECT FORMAT_CUST_LOV FROM SYS_CONFIG"));
                Assert.Equal("R", Db.Value("SELECT LOV_DISPLAY FROM CUSTOM_LOV_MSTR WHERE LOV_ID=1"));
                Assert.Equal("R,G", Custom("DOCUMENT_CUSTOM_DATA", "CUSTOM_CHAR_1"));
                oForm.Close();
            }
        }

        [Fact]
        public void AFailedReadShowsTheDatabaseError()
        {
            Db.Reset();
            Db.Exec("DROP TABLE SYS_CONFIG");
            Form oForm = null;
            // The error box appears while the form is being opened, so Open runs inside Answer;
            // the form is still returned and must be closed.
            var oMessages = Ui.Answer(() => oForm = Open(), m => Ui.Press(m, "OK"));
            Assert.StartsWith("Table 'wrench.SYS_CONFIG' doesn't exist", Assert.Single(oMessages));
            oForm.Close();
        }
    }
}
