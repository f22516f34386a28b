/*
 * Runs a two-page setup dialog, language first and then install scope, by sliding two panels in
 * and out of view beside the splash image; after the second Next click it copies the choices into
 * public fields and closes, so a caller reads cancelInstall, allUser and langEN once the form
 * returns.
 */
using System;
using System.Windows.Forms;

namespace VelteNo
{
    public partial class frmMode : Form
    {
        public frmMode()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Counts Next clicks since load: 1 means the account page is showing, 2 ends the dialog.
        /// </summary>
        int index;
        
        /// <summary>
        /// Stays true if the form closes any way other than the second Next click.
        /// </summary>
        public bool cancelInstall = true;
        public bool allUser = false;
        public bool langEN = false;

        private void frmMode_Load(object sender, EventArgs e)
        {
            lblCurrentUser.Text = "[ " + Environment.UserName + " ]";
            index = 0;
            // Left 999 lies past the 605-pixel client width, which hides the account page; the
            // language page sits at 200, just right of the 200-wide splash image.
            pnlUsers.Top = 0; pnlUsers.Left = 999;
            pnlLang.Top = 0; pnlLang.Left = 200;
            ApplyLanguage(false);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            pnlLang.Left = 999;
            pnlUsers.Left = 200;
            // First click gives index 1, swaps the pages and saves nothing; the second click gives
            // index 2 and passes the check.
            index++;
            if (index > 1)
            {
                allUser = rbUserAll.Checked;
                langEN = rbLangEnglish.Checked;
                cancelInstall = false;
                this.Close();
            }
        }
        /// <summary>
        /// The parameter hides the langEN field, so switching the interface language here never
        /// changes the stored result.
        /// </summary>
        void ApplyLanguage(bool langEN)
        {
            if (langEN)
            {
                this.Text = "Installation " + tw.pr.NameEN;
                // The English layout puts the icon at the left and the title after it; the Arabic
                // branch mirrors both positions.
                lblProdcutTitle1.Left = 64;
                picProductIcon.Left = 18;
                pnlLang.RightToLeft = RightToLeft.No;
                pnlUsers.RightToLeft = RightToLeft.No;
                this.lblTitle.Text = "Where do you want to install the program?";
                this.grpLang.Text = "Choose your preferred interface language:";
                this.rbUserMe.Text = "Current User Only (Recommended)";
                this.rbUserAll.Text = "All Users";
                this.lblMemo.Text = "When you choose (all users): the program will be installed on all existing accounts on this device and also any new account that is created later automatically.";
                this.btnNext.Text = "Next";
                lblProdcutTitle1.Text = tw.pr.NameEN + "  " + tw.pr.Ver;
                lblProdcutTitle2.Text = "Welcome to the installation program, to continue, click on the Next command.";
            }
            else
            {
                this.Text = "تنصيب " + tw.pr.NameAR;
                lblProdcutTitle1.Left = 18;
                picProductIcon.Left = 350;
                pnlLang.RightToLeft = RightToLeft.Yes;
                pnlUsers.RightToLeft = RightToLeft.Yes;
                this.lblTitle.Text = "اين تريد تنصيب البرنامج ؟";
                this.grpLang.Text = "اختر لغة الواجهة المفضلة لك:";
                this.rbUserMe.Text = "حسابي الحالي فقط .(مستحسن)";
                this.rbUserAll.Text = "جميع المستخدمين.";
                this.lblMemo.Text = "عند اختيارك  ( جميع المستخدمين ) :سيتم تنصيب البرنامج على جميع الحسابات الحالية على هذا الجهاز  وأيضا أي حساب جديد يتم إنشاءه فيما بعد تلقائيا.";
                this.btnNext.Text = "التالي";
                lblProdcutTitle1.Text = tw.pr.NameAR + "  " + tw.pr.Ver;
                lblProdcutTitle2.Text = "مرحبا بكم في برنامج التنصيب ، للاستمرار ، اضغط على أمر التالي.";
            }
        }

        /// <summary>
        /// Runs whenever this button's checked state changes and applies the Arabic text.
        /// </summary>
        private void rbLangArabic_CheckedChanged(object sender, EventArgs e)
        {
            ApplyLanguage(false);
        }

        private void rbLangEnglish_CheckedChanged(object sender, EventArgs e)
        {
            ApplyLanguage(true);
        }
    }
}
