using System;
using System.Data;
using System.Windows.Forms;

namespace WrenchUtility
{
    /// <summary>
    /// Shows a message above a read-only grid of details.
    /// </summary>
    public partial class frmHelpGrid : Form
    {
        public frmHelpGrid(string sMessage, DataTable odtDetails)
        {
            InitializeComponent();
            lblMessage.Text = sMessage;
            grdDetails.DataSource = odtDetails;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
