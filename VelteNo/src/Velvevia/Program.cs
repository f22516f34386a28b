using System;
using System.Windows.Forms;

namespace Velvevia
{
    static class Program
    {
        /// <summary>
        /// One instance only. Loads the long descriptor, else the short one, and opens the wizard.
        /// "alluser en|ar" is the elevated restart that frmMain starts for an all-users install.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (!cVelveviaAssembly.isSingle())
            {
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Installer setup = new Installer(true);
            if (!setup.Loaded)
            {
                setup = new Installer(false);
            }
            if (!setup.Loaded)
            {
                MessageBox.Show("عفوا .. ملفات الإعداد مفقودة أو معطوبة\r\nSorry.. the setup files are missing or damaged", "VelteNo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            bool alluser = args.Length > 1 && args[0] == "alluser";
            bool en = alluser && args[1] == "en";
            // The licence type is the layout's: only the long layout sets tw.pr.LK and names a
            // licence file (RLFN), so its product is activated from within the program; the
            // short layout's licence is the code entered during installation.
            Application.Run(new frmMain(setup, alluser, en, tw.pr.LK));
        }
    }
}
