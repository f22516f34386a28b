using System.Windows.Forms;

namespace TelleNix
{
    static class Program
    {
        /// <summary>
        /// Runs from the installed folder: loads the descriptor beside it (long layout, else
        /// short) and its RSF file, and removes the installation only when both match.
        /// </summary>
        static void Main()
        {
            Uninstaller uninstall = new Uninstaller(tw.num[146], true);
            if (!uninstall.Loaded)
            {
                uninstall = new Uninstaller(tw.num[146], false);
            }
            if (!uninstall.Loaded)
            {
                MessageBox.Show("عفوا .. ملفات البرنامج مفقودة أو معطوبة\r\nSorry.. the program files are missing or damaged", "Uninstall", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            uninstall.Remove();
        }
    }
}
