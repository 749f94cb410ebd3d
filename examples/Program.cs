using System;
using System.Windows.Forms;
using Shared;

namespace WrenchUtility
{
    // Example start: opens Create Rule ("rule") or Set Custom LOV Display Pattern ("lov").
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Tools oTools = new Tools();
            string sDialog = args.Length > 0 ? args[0] : "rule";

            if (sDialog == "lov")
                Application.Run(new frmSetCustomLovDispStyle(ref oTools));
            else
                Application.Run(new frmCreateRule(ref oTools));
        }
    }
}
