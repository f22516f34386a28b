/*
 * Runs a five-page installer wizard in a fixed dialog: a licence page, an install-folder page, a
 * progress page, a finish page and an error page. The pages are stacked panels, and MovePanel
 * brings one into view by setting its Left to 0 and parking the rest at -900. Load resets the
 * tw.reg values and creates a per-day temp folder. Unless it starts in all-users mode, Load also
 * asks for language and scope through frmMode and may relaunch itself elevated. Next on the folder
 * page runs Install synchronously: uninstall registration, then the program copy with shortcuts,
 * then default settings. A timer then fills the bar and advances to the finish page, whose button
 * can start the program or open a web page before CleanUpAndExit removes the temp folder and
 * quits.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace Velvevia
{
    /// <summary>
    /// The form is the whole wizard; its page, scope and language state are the fields below,
    /// alongside the tw values it reads and writes.
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// Current wizard page: 1 licence, 2 folder, 3 progress, 4 finish, 5 error. It is -1 only
        /// until Load's first MovePanel call.
        /// </summary>
        private int indexMove;

        /// <summary>
        /// All-users scope, set by the constructor. It chooses the default folder and the shortcut
        /// locations, and it makes Load skip the mode dialog.
        /// </summary>
        private bool all;

        /// <summary>
        /// Passed unchanged to Agreement and to WriteDefaultSettings.
        /// </summary>
        private bool ky;

        /// <summary>
        /// True only once page 4 has been shown; btnFinsh_Click checks it.
        /// </summary>
        private bool finished;

        /// <summary>
        /// True for English. Load may replace the constructor's value with frmMode's choice before
        /// any texts are applied.
        /// </summary>
        private bool langEN;

        private Installer installer;

        private int errNo;

        /// <summary>
        /// Progress value that the timer steps by 5, starting from 0.
        /// </summary>
        private int indexBar;

        /// <summary>
        /// Per-day temp folder, created in Load and removed in CleanUpAndExit.
        /// </summary>
        private string tempFolder = "";

        /// <summary>
        /// Environment.UserName taken at load time and copied to tw.pr.CNa when Install starts.
        /// </summary>
        private string CustomerName;

        private IContainer components;

        private Label label21;

        private Label lblFinshTitle1;

        private Panel pnlBackErr;

        private PictureBox picProductIcon;

        private Panel pnlBackFinsh;

        private CheckBox chkStipulation;

        /// <summary>
        /// Shows the nine status slots written by Install.
        /// </summary>
        private Label lblErorrNumber;

        private Button btnNext;

        private Panel pnlBack1;

        private TextBox txtAgreement;

        private Panel pnlBack2;

        private Button btnBack;

        private Button btnFinsh;

        private Panel pnlFooter;

        private Panel pnlLogo;

        private Label lblTitle1;

        private Label lblTitle2;

        private Label lblBar3;

        private Label lblBar4;

        private Label lblBar2;

        private Label lblBar1;

        private Label lblTitleBrowse1;

        private Label lblFinshTitle2;

        private LinkLabel llblVelvevia_Download;

        private Label label23;

        private LinkLabel llblVelvevia_Download_Lib;

        private LinkLabel llblVelvevia_Download_fromMicrosoft;

        private TextBox txtBrowse;

        private Button btnBrowse;

        private Label lblTitleBrowse2;

        private Label label10;

        internal PictureBox picSetupSplash;

        private CheckBox chkFinshTitle2;

        private CheckBox chkFinshTitle1;

        private Panel pnlBack3;

        private Label lblInstallTitle1;

        private Label lblInstallTitle2;

        private ProgressBar progressBar1;

        /// <summary>
        /// Paces the progress page only; the copy itself finishes before the timer starts.
        /// </summary>
        private Timer tmrInstall;

        /// <summary>
        /// setup is cast to Installer, which throws InvalidCastException for any other non-null
        /// type. en and k seed langEN and ky.
        /// </summary>
        public frmMain(object setup, bool alluser, bool en, bool k)
        {
            InitializeComponent();
            installer = (Installer)setup;
            all = alluser;
            langEN = en;
            ky = k;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // errNo is read only by the download link handler, which appends it as the err
            // parameter.
            errNo = 9800;
            // Every page shares Top 75, just under the 70-pixel logo strip; after this only Left
            // changes.
            pnlBack1.Top = 75;
            pnlBack2.Top = 75;
            pnlBack3.Top = 75;
            pnlBackFinsh.Top = 75;
            pnlBackErr.Top = 75;
            // Starting at -1 makes MovePanel(0) clamp to 1, so the licence page is shown with Back
            // disabled and Next enabled.
            indexMove = -1;
            MovePanel(0);
            // These tw.reg values are cleared to empty, zero or -1, with report language ar,
            // before any install step writes them. CopyProgramFolder later copies PathDbDefault
            // into PathDB.
            tw.reg.DbName = "";
            tw.reg.DbHost = "";
            tw.reg.DbUser = "";
            tw.reg.DbPass = "";
            tw.reg.DbEngine = -1;
            tw.reg.langReport = "ar";
            tw.reg.DataSource = "";
            tw.reg.PrinterTitleRoll = "";
            tw.reg.PrinterTitleA4 = "";
            tw.reg.PathDbDefault = "";
            tw.reg.PathDB = "";
            tw.reg.NetworkType = 0;
            tw.reg.NetworkProxyType = 0;
            tw.reg.NetworkProxyTrust = 0;
            tw.reg.NetworkProxyaddress = "";
            tw.reg.NetworkProxyPort = "";
            tw.reg.NetworkProxyTrustUsername = "";
            tw.reg.NetworkProxyTrustPassword = "";
            // The name joins the temp path, tw.pr.Company, Setup~ and the short date with '/'
            // removed, so a slash-separated date does not create nested folders. CreateDirectory
            // does nothing when the folder exists, so runs on the same day share it.
            tempFolder = Path.GetTempPath() + tw.pr.Company + "Setup~" + DateTime.Now.ToShortDateString().Replace("/", "");
            Directory.CreateDirectory(tempFolder);
            CustomerName = Environment.UserName;
            // Only a run with all false tries to load the icon and shows frmMode.
            if (!all)
            {
                Icon icon = null;
                try
                {
                    // The path is relative, so it resolves against the current working directory.
                    // On failure the icon box keeps its designer state and the dialog still opens.
                    icon = Icon.ExtractAssociatedIcon("Velvevia\\" + tw.pr.NameEN + ".exe");
                    picProductIcon.Image = icon.ToBitmap();
                }
                catch (Exception)
                {
                    Console.WriteLine("Unable to extract the icon from the binary");
                }
                // frmMode is modal and reuses this form's icon, title and images. Its langEN then
                // replaces the constructor's value.
                VelteNo.frmMode frmMode = new VelteNo.frmMode();
                frmMode.Icon = Icon;
                frmMode.Text = Text;
                frmMode.picSetupSplash.Image = picSetupSplash.Image;
                frmMode.picProductIcon.Image = picProductIcon.Image;
                frmMode.ShowDialog();
                langEN = frmMode.langEN;
                if (frmMode.allUser)
                {
                    // The runas verb asks Windows to start the same executable elevated. Its
                    // arguments are alluser plus en or ar, taken from the dialog's language
                    // choice.
                    ProcessStartInfo processStartInfo = new ProcessStartInfo();
                    processStartInfo.WorkingDirectory = Application.StartupPath;
                    processStartInfo.FileName = Path.GetFileName(Application.ExecutablePath);
                    processStartInfo.Verb = "runas";
                    string text = " ar";
                    if (frmMode.langEN)
                    {
                        text = " en";
                    }
                    processStartInfo.Arguments = "alluser" + text;
                    // Close comes before the start. If Process.Start throws, for instance when the
                    // elevation prompt is declined, Load returns without the steps below.
                    Close();
                    try
                    {
                        Process.Start(processStartInfo);
                    }
                    catch
                    {
                        return;
                    }
                }
                // A cancelled mode dialog closes this form.
                if (frmMode.cancelInstall)
                {
                    Close();
                }
            }
            // ApplyPageTexts has to follow ApplyLanguage, because MovePanel(0) set the page titles
            // before the language was known.
            ApplyLanguage();
            ApplyPageTexts();
            // SetDefaultFolder(all) fills SetupPathApp with the default for the chosen scope, and
            // that default is shown in the folder box.
            installer.SetDefaultFolder(all);
            txtBrowse.Text = installer.SetupPathApp;
        }

        /// <summary>
        /// Sets tw.reg.lang and flips each page panel and the logo strip between left-to-right and
        /// right-to-left. It moves the icon and titles to the matching side and fills the buttons,
        /// licence text and page labels in English or Arabic. The licence text is a header plus
        /// Agreement's str, built from ky and langEN.
        /// </summary>
        private void ApplyLanguage()
        {
            if (langEN)
            {
                tw.reg.lang = "en";
                pnlLogo.RightToLeft = RightToLeft.No;
                picProductIcon.Left = 15;
                lblTitle1.Left = 100;
                lblTitle2.Left = 100;
                pnlBack1.RightToLeft = RightToLeft.No;
                pnlBack2.RightToLeft = RightToLeft.No;
                pnlBack3.RightToLeft = RightToLeft.No;
                pnlBackFinsh.RightToLeft = RightToLeft.No;
                pnlBackErr.RightToLeft = RightToLeft.No;
                btnNext.Text = "Next";
                btnBack.Text = "Previous";
                btnFinsh.Text = "Finish";
                btnBrowse.Text = "Browse";
                Text = "Installation " + tw.pr.NameEN;
                Agreement agreement = new Agreement(ky, langEN);
                txtAgreement.Text = "                                                 In the name of God, the most gracious, the most merciful" + Environment.NewLine + Environment.NewLine + tw.pr.NameEN + " Software License Agreement:" + Environment.NewLine + agreement.str;
                chkStipulation.Text = "Yes, I agree to the terms of the license";
                lblTitleBrowse1.Text = "Setup will install the program in the following folder.";
                lblTitleBrowse2.Text = "To continue, click Next. If you want to select a different folder, click Browse.";
                lblFinshTitle1.Text = "Installation completed successfully";
                lblFinshTitle2.Text = "Thank you for installing our software";
                chkFinshTitle1.Text = "Run the program";
                chkFinshTitle2.Text = "Visit our website";
                lblInstallTitle1.Text = "Installation";
                lblInstallTitle2.Text = "The installation is in progress, please wait..";
            }
            else
            {
                tw.reg.lang = "ar";
                pnlLogo.RightToLeft = RightToLeft.Yes;
                picProductIcon.Left = 660;
                lblTitle1.Left = 50;
                lblTitle2.Left = 50;
                pnlBack1.RightToLeft = RightToLeft.Yes;
                pnlBack2.RightToLeft = RightToLeft.Yes;
                pnlBack3.RightToLeft = RightToLeft.Yes;
                pnlBackFinsh.RightToLeft = RightToLeft.Yes;
                pnlBackErr.RightToLeft = RightToLeft.Yes;
                btnNext.Text = "التالي";
                btnBack.Text = "السابق";
                btnFinsh.Text = "انهاء";
                btnBrowse.Text = "استعراض";
                Text = "تنصيب " + tw.pr.NameAR;
                Agreement agreement = new Agreement(ky, langEN);
                txtAgreement.Text = "                                                 بسم الله الرحمن الرحيم" + Environment.NewLine + Environment.NewLine + "اتفاقية ترخيص برنامج " + tw.pr.NameAR + ":" + Environment.NewLine + agreement.str;
                chkStipulation.Text = "نعم ، أوافق على شروط الترخيص.";
                lblTitleBrowse1.Text = "سيقوم برنامج الإعداد بتثبيت البرنامج في المجلد التالي.";
                lblTitleBrowse2.Text = "للمتابعة ، انقر فوق التالي. إذا كنت ترغب في تحديد مجلد مختلف ، فانقر فوق استعراض.";
                lblFinshTitle1.Text = "تم التنصيب بنجاح";
                lblFinshTitle2.Text = "شكرا لتنصيبك برامجنا";
                chkFinshTitle1.Text = "تشغيل البرنامج";
                chkFinshTitle2.Text = "زيارة موقعنا على الانترنت";
                lblInstallTitle1.Text = "جاري التنصيب";
                lblInstallTitle2.Text = "جاري التنصيب الرجاء الانتظار..";
            }
        }

        /// <summary>
        /// On every call, resets Next and the finish button to Next and Cancel, then lets the
        /// current page override them. Page 2 turns Next into Install, and pages 4 and 5 give the
        /// finish button its finish label. For an index outside 1 to 5 the titles are left as they
        /// were.
        /// </summary>
        private void ApplyPageTexts()
        {
            if (langEN)
            {
                btnNext.Text = "Next";
                btnFinsh.Text = "Cancel";
                switch (indexMove)
                {
                    case 1:
                        lblTitle1.Text = "Installation agreement";
                        lblTitle2.Text = "Please read the following license agreement, you must accept the terms of this agreement before proceeding with the installation.";
                        break;
                    case 2:
                        lblTitle1.Text = "Place of installation";
                        lblTitle2.Text = "It is recommended not to change the default folder, it is your choice if you like to change it";
                        btnNext.Text = "Install";
                        break;
                    case 3:
                        lblTitle1.Text = "Installation";
                        lblTitle2.Text = "The installation is in progress, please wait..";
                        break;
                    case 4:
                        lblTitle1.Text = "Complete the installation";
                        lblTitle2.Text = "";
                        btnFinsh.Text = "Finsh";
                        break;
                    case 5:
                        lblTitle1.Text = "Installation failure details";
                        lblTitle2.Text = "See installation failure details";
                        btnFinsh.Text = "Finsh";
                        break;
                }
            }
            else
            {
                btnNext.Text = "التالي";
                btnFinsh.Text = "الغاء الأمر";
                switch (indexMove)
                {
                    case 1:
                        lblTitle1.Text = "اتفاقية الترخيص";
                        lblTitle2.Text = "يرجى قراءة اتفاقية الترخيص التالية ، يجب عليك قبول شروط هذه الاتفاقية قبل متابعة التثبيت.";
                        break;
                    case 2:
                        lblTitle1.Text = "مكان التنصيب";
                        lblTitle2.Text = "من المستحسن عدم تغيير المجلد الافتراضي ، ولك الخيار إذا احببت تغييره";
                        btnNext.Text = "تنصيب";
                        break;
                    case 3:
                        lblTitle1.Text = "التنصيب";
                        lblTitle2.Text = "جاري التنصيب ، الرجاء الانتظار..";
                        break;
                    case 4:
                        lblTitle1.Text = "اتمام التنصيب";
                        lblTitle2.Text = "";
                        btnFinsh.Text = "انهاء";
                        break;
                    case 5:
                        lblTitle1.Text = "تفاصيل فشل التنصيب";
                        lblTitle2.Text = "راجع تفاصيل تعثر التنصيب";
                        btnFinsh.Text = "انهاء";
                        break;
                }
            }
        }

        /// <summary>
        /// Back and Next pass only a relative step; MovePanel does the clamping and the page
        /// checks.
        /// </summary>
        public void btnBack_Click(object sender, EventArgs e)
        {
            MovePanel(-1);
        }

        public void btnNext_Click(object sender, EventArgs e)
        {
            MovePanel(1);
        }

        /// <summary>
        /// Adds i to indexMove, clamps the result into 1..5, then shows that page's panel, colours
        /// the step markers and sets which buttons work. For example, Next on page 2 gives 3 and
        /// runs Install, while any step from page 5 clamps back to 5. Pages 2 and 3 can return
        /// early with indexMove reset and ApplyPageTexts skipped.
        /// </summary>
        public void MovePanel(int i)
        {
            indexMove += i;
            if (indexMove < 1)
            {
                indexMove = 1;
            }
            if (indexMove > 5)
            {
                indexMove = 5;
            }
            switch (indexMove)
            {
                case 1:
                    pnlBack1.Left = 0;
                    pnlBack2.Left = -900;
                    pnlBack3.Left = -900;
                    pnlBackFinsh.Left = -900;
                    pnlBackErr.Left = -900;
                    // The four markers light in order, one on page 1 and all four on page 4. Page
                    // 5 leaves them as they were.
                    lblBar1.BackColor = SystemColors.MenuHighlight;
                    lblBar2.BackColor = SystemColors.ButtonShadow;
                    lblBar3.BackColor = SystemColors.ButtonShadow;
                    lblBar4.BackColor = SystemColors.ButtonShadow;
                    btnBack.Enabled = false;
                    btnNext.Enabled = true;
                    break;
                case 2:
                    // The licence page cannot be passed without the checkbox. indexMove is put
                    // back to 1 and the return skips ApplyPageTexts, so the titles stay those of
                    // page 1.
                    if (!chkStipulation.Checked)
                    {
                        string text = "عفوا .. لكي يتم التنصيب يجب أن تقرأ وتوافق على شروط الترخيص";
                        if (langEN)
                        {
                            text = "You must read and agree to the license terms";
                        }
                        MessageBox.Show(text, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        indexMove = 1;
                        return;
                    }
                    pnlBack1.Left = -900;
                    pnlBack2.Left = 0;
                    pnlBack3.Left = -900;
                    pnlBackFinsh.Left = -900;
                    pnlBackErr.Left = -900;
                    lblBar1.BackColor = SystemColors.MenuHighlight;
                    lblBar2.BackColor = SystemColors.MenuHighlight;
                    lblBar3.BackColor = SystemColors.ButtonShadow;
                    lblBar4.BackColor = SystemColors.ButtonShadow;
                    btnBack.Enabled = true;
                    btnNext.Enabled = true;
                    break;
                case 3:
                    // The text box value, typed or browsed, becomes the install path before
                    // Install reads it for copying and for shortcuts.
                    installer.SetupPathApp = txtBrowse.Text;
                    // On failure the user is sent back to the folder page index (2). The panels
                    // were already moved by the error path inside Install.
                    if (!Install())
                    {
                        indexMove = 2;
                        return;
                    }
                    // Install has already finished here; the timer only animates the bar and later
                    // advances to page 4.
                    indexBar = 0;
                    progressBar1.Value = 0;
                    tmrInstall.Enabled = true;
                    pnlBack1.Left = -900;
                    pnlBack2.Left = -900;
                    pnlBack3.Left = 0;
                    pnlBackFinsh.Left = -900;
                    pnlBackErr.Left = -900;
                    lblBar1.BackColor = SystemColors.MenuHighlight;
                    lblBar2.BackColor = SystemColors.MenuHighlight;
                    lblBar3.BackColor = SystemColors.MenuHighlight;
                    lblBar4.BackColor = SystemColors.ButtonShadow;
                    // All three buttons are off while the bar runs, so neither Back nor Cancel can
                    // interrupt it. Page 4 turns the finish button back on.
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    btnFinsh.Enabled = false;
                    break;
                case 4:
                    pnlBack1.Left = -900;
                    pnlBack2.Left = -900;
                    pnlBack3.Left = -900;
                    pnlBackFinsh.Left = 0;
                    pnlBackErr.Left = -900;
                    lblBar1.BackColor = SystemColors.MenuHighlight;
                    lblBar2.BackColor = SystemColors.MenuHighlight;
                    lblBar3.BackColor = SystemColors.MenuHighlight;
                    lblBar4.BackColor = SystemColors.MenuHighlight;
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    btnFinsh.Enabled = true;
                    // finished is set only here, so btnFinsh_Click can start the program or open a
                    // page only after page 4 is reached.
                    finished = true;
                    break;
                case 5:
                    pnlBack1.Left = -900;
                    pnlBack2.Left = -900;
                    pnlBack3.Left = -900;
                    pnlBackFinsh.Left = -900;
                    pnlBackErr.Left = 0;
                    // The finish button is not touched here. Page 5 is reached through Install
                    // from page 2, where the button is still enabled.
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    break;
            }
            ApplyPageTexts();
        }

        /// <summary>
        /// Runs the three install stages in order, records progress in a nine-slot status list,
        /// writes that list to lblErorrNumber and shows the error page on failure. Only slots 6, 7
        /// and 8 can become OK; the others always read X. For example, if registration and the copy
        /// succeed but settings fail, the list ends 6:OK, 7:OK, 8:X.
        /// </summary>
        private bool Install(string key_speed = "")
        {
            // The user name captured in Load is handed over before any stage runs.
            tw.pr.CNa = CustomerName;
            bool result = true;
            string[] status = new string[9] { "1:X", "2:X", "3:X", "4:X", "5:X", "6:X", "7:X", "8:X", "9:X" };
            // Each stage runs only if the one before it succeeded, so a failed RegisterUninstall
            // leaves slots 6 to 8 at X.
            if (!installer.RegisterUninstall(all))
            {
                result = false;
            }
            else
            {
                status[5] = "6:OK";
                if (!CopyProgramFolder())
                {
                    result = false;
                }
                else
                {
                    status[6] = "7:OK";
                    if (!installer.WriteDefaultSettings(ky))
                    {
                        result = false;
                    }
                    else
                    {
                        status[7] = "8:OK";
                    }
                }
            }
            // The label gets the status list on success too, though it is visible only on the
            // error page.
            lblErorrNumber.Text = status[0] + Environment.NewLine + status[1] + Environment.NewLine + status[2] + Environment.NewLine + status[3] + Environment.NewLine + status[4] + Environment.NewLine + status[5] + Environment.NewLine + status[6] + Environment.NewLine + status[7] + Environment.NewLine + status[8];
            if (result)
            {
                return true;
            }
            ShowInstallError(status[0] + Environment.NewLine + status[1] + Environment.NewLine + status[2] + Environment.NewLine + status[3] + Environment.NewLine + status[4] + Environment.NewLine + status[5] + Environment.NewLine + status[6] + Environment.NewLine + status[7] + Environment.NewLine + status[8]);
            // The error page and its message are already shown by ShowInstallError. This relative
            // step of 6 clamps to page 5 again.
            MovePanel(6);
            return false;
        }

        /// <summary>
        /// Writes the status text and switches to page 5 before the modal error message, so the
        /// error page is already visible behind the message.
        /// </summary>
        private void ShowInstallError(string err)
        {
            lblErorrNumber.Text = err;
            MovePanel(5);
            MessageBox.Show("عفوا فشل التنصيب", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Runs a WMI query and returns the named property of the last object found, or an empty
        /// string when nothing matches. Any exception, including one from a missing or null
        /// property, is shown in a message box and also yields an empty string.
        /// </summary>
        private string QueryWmi(string query, string property)
        {
            string result = "";
            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(query);
            try
            {
                foreach (ManagementObject item in managementObjectSearcher.Get())
                {
                    result = item[property].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("can't get data because of the followeing error \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return result;
        }

        /// <summary>
        /// Copies the folder named by tw.pr.Company beside the executable into SetupPathApp, asking
        /// first when the target exists, then creates shortcuts if nothing threw. After any
        /// exception in the copy it shows the message, returns false and makes no shortcuts.
        /// </summary>
        private bool CopyProgramFolder()
        {
            string dirSource = "";
            string installFolder = "";
            bool result = true;
            try
            {
                cVelvevia.CopyDir copyDir = new cVelvevia.CopyDir();
                dirSource = Application.StartupPath + "\\" + tw.pr.Company;
                installFolder = installer.SetupPathApp;
                if (Directory.Exists(installFolder))
                {
                    string text = "مجلد البرنامج موجود مسبقا على جهازك، هل تريد الكتابة عليه ، ستفقد البيانات القديمة التي بداخله وتستبدل بالجديدة" + Environment.NewLine + "مسار البرنامج:" + Environment.NewLine + installFolder + Environment.NewLine + Environment.NewLine + "اختر أمر نعم للكتابة عليه أو اختر أمر لا لإعادة تسمية المجلد القديم والاحتفاظ بكلا المجلدين الجديد والقديم ";
                    if (langEN)
                    {
                        text = "The program folder already exists on your device, do you want to write to it, the old data inside it will be lost and replaced with the new one" + Environment.NewLine + "program path:" + Environment.NewLine + installFolder + Environment.NewLine + Environment.NewLine + "Choose Yes to overwrite it, or Choose No to rename the old folder and keep both the old and new folders";
                    }
                    // Yes overwrites in place using the overwrite flag. No first renames the old
                    // folder aside, then copies into the freed path.
                    if (MessageBox.Show(text, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        copyDir.Copy(dirSource, installFolder, true);
                    }
                    else
                    {
                        Random random = new Random();
                        // The backup name is the install path plus _backup-year-month-day-n, with
                        // no leading zeros on the date parts. n is Random.Next(9000), a value from
                        // 0 to 8999. MoveTo throws if that name already exists, which lands in the
                        // catch below.
                        string backup = installFolder + "_backup-" + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + "-" + random.Next(9000);
                        // On Mono "/" is the path separator itself, not a character to drop from the name.
                        if (Path.DirectorySeparatorChar != '/')
                        {
                            backup = backup.Replace("/", "");
                        }
                        DirectoryInfo directoryInfo = new DirectoryInfo(installFolder);
                        directoryInfo.MoveTo(backup);
                        copyDir.Copy(dirSource, installFolder, true);
                        text = "مسار مجلد البرنامج المنسوخ احتياطيا:" + Environment.NewLine + backup;
                        MessageBox.Show(text, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    copyDir.Copy(dirSource, installFolder, true);
                }
                // Reached only after a copy that threw nothing.
                tw.reg.PathDB = tw.reg.PathDbDefault;
            }
            catch (Exception ex)
            {
                MessageBox.Show("فشل اكمال الإعداد ، الرجاء التأكد من عدم استخدام ملف قاعدة البيانات المختارة أو مجلد البرنامج من جهة مستخدم آخر والتأكد من اغلاق جميع البرامج المرتبطة" + Environment.NewLine + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                result = false;
            }
            if (result)
            {
                CreateShortcuts();
            }
            return result;
        }

        /// <summary>
        /// Puts shortcuts to the installed exe into a tw.pr.SMenu folder under the start menu
        /// programs folder and onto the desktop, for all users or for the current user depending on
        /// all. result never changes, so the method returns true unless a call throws.
        /// </summary>
        private bool CreateShortcuts()
        {
            bool result = true;
            string target = installer.SetupPathApp + "\\" + tw.pr.PN + ".exe";
            string desktop;
            string startMenu;
            if (all)
            {
                // The fixed subpaths are appended straight to SystemRoot(), so its value must end
                // with a separator.
                string root = tw.fo.SystemRoot();
                startMenu = root + "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs";
                desktop = root + "Users\\Public\\Desktop";
            }
            else
            {
                startMenu = tw.fo.Programs();
                desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            // Only the start menu subfolder is created when absent; the desktop folders are not
            // checked.
            if (!Directory.Exists(startMenu + "\\" + tw.pr.SMenu))
            {
                Directory.CreateDirectory(startMenu + "\\" + tw.pr.SMenu);
            }
            installer.CreateShortcut(startMenu + "\\" + tw.pr.SMenu + "\\" + tw.pr.NameEN, target);
            installer.CreateShortcut(desktop + "\\" + tw.pr.NameEN, target);
            return result;
        }

        /// <summary>
        /// Removes the temp folder and ends the application. Both steps swallow their errors, so
        /// exit happens even when cleanup fails.
        /// </summary>
        private void CleanUpAndExit()
        {
            if (Directory.Exists(tempFolder))
            {
                string path = tempFolder + "\\del980.bat";
                try
                {
                    // If this recursive delete succeeds, the folder is gone, and writing the batch
                    // file below throws and is ignored. The batch runs only when the folder
                    // survives, for example because a file is still locked.
                    Directory.Delete(tempFolder, true);
                }
                catch
                {
                }
                try
                {
                    // The batch deletes everything in the temp folder quietly (/q) and in its
                    // subfolders (/s). AppendAllText adds to any del980.bat already there.
                    string contents = "del \"" + tempFolder + "\\*.*\" /q/s";
                    File.AppendAllText(path, contents);
                    Process.Start(path, " wait");
                }
                catch
                {
                }
            }
            try
            {
                // ExitThread ends this UI thread's message loop and Exit follows; if ExitThread
                // throws, Exit is tried alone.
                Application.ExitThread();
                Application.Exit();
            }
            catch
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Process.Start, then the desktop's opener: Mono's shell execute, unlike Windows', hands
        /// no address or document to it.
        /// </summary>
        private static void Start(string fileName, string arguments = "")
        {
            try
            {
                Process.Start(fileName, arguments);
            }
            catch (Win32Exception)
            {
                Process.Start("xdg-open", "\"" + fileName + "\"");
            }
        }

        private bool closing;

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono's Application.Exit raises FormClosing again from within CleanUpAndExit and,
            // unlike Windows', does not guard against that re-entry.
            if (closing)
            {
                return;
            }
            closing = true;
            CleanUpAndExit();
        }

        /// <summary>
        /// The same button reads as Cancel on the early pages and as finish on pages 4 and 5. Only
        /// after page 4 does it act on the two finish checkboxes, and every path ends in
        /// CleanUpAndExit.
        /// </summary>
        private void btnFinsh_Click(object sender, EventArgs e)
        {
            if (finished)
            {
                if (chkFinshTitle1.Checked)
                {
                    try
                    {
                        // A failure to start the installed program is ignored, so the exit still
                        // happens.
                        Start(installer.SetupPathApp + "\\" + tw.pr.NameEN + ".exe", " wait");
                    }
                    catch
                    {
                    }
                }
                if (chkFinshTitle2.Checked)
                {
                    try
                    {
                        string text = "";
                        // The query string is built only when tw.pr.PID is positive; otherwise the
                        // bare site address opens. The query carries the setup version, PID, PN,
                        // Ver and err=none.
                        if (tw.pr.PID > 0)
                        {
                            text = "p=" + tw.pr.PID + "&app=" + tw.pr.PN + "&ver=" + tw.pr.Ver;
                        }
                        if (text.Length > 0)
                        {
                            text = "?actoin=setup&setupver=" + Application.ProductVersion + "&" + text + "&err=none";
                        }
                        Start("https://velvevia.example" + text);
                    }
                    catch
                    {
                    }
                }
            }
            CleanUpAndExit();
        }

        /// <summary>
        /// Opens the download page with the same query as the finish button, except that err
        /// carries errNo instead of none.
        /// </summary>
        private void llblVelvevia_Download_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string text = "";
            if (tw.pr.PID > 0)
            {
                text = "p=" + tw.pr.PID + "&app=" + tw.pr.PN + "&ver=" + tw.pr.Ver;
            }
            try
            {
                if (text.Length > 0)
                {
                    text = "?actoin=setup&setupver=" + Application.ProductVersion + "&" + text + "&err=" + errNo;
                }
                Start("https://velvevia.example/" + text);
            }
            catch
            {
            }
        }

        private void llblVelvevia_Download_Lib_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Start("https://velvevia.example/support/download_lib.aspx");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens two pages in turn: a web search and the platform's download page. If the first
        /// Start throws, the second is not tried.
        /// </summary>
        private void llblVelvevia_Download_fromMicrosoft_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Start("https://www.google.com/search?q=download+microsoft+dotnet");
                Start("https://dotnet.microsoft.com/en-us/download/dotnet-framework");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts the dialog at the current path and appends Company and PFolder to the chosen
        /// folder, so picking P yields P\Company\PFolder. Browsing again from that result appends
        /// them once more.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = txtBrowse.Text;
            folderBrowserDialog.ShowNewFolderButton = false;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtBrowse.Text = folderBrowserDialog.SelectedPath + "\\" + tw.pr.Company + "\\" + tw.pr.PFolder;
            }
        }

        /// <summary>
        /// Adds 5 per tick starting from 0. The 20th tick reaches 100, and the 21st, seeing more
        /// than 99, stops the timer and moves to page 4. The interval is not set in
        /// InitializeComponent, so the Windows Forms default of 100 ms makes this about two
        /// seconds.
        /// </summary>
        private void tmrInstall_Tick(object sender, EventArgs e)
        {
            if (indexBar > 99)
            {
                tmrInstall.Enabled = false;
                MovePanel(1);
                return;
            }
            indexBar += 5;
            progressBar1.Value = indexBar;
        }

        /// <summary>
        /// Disposing the designer container also disposes tmrInstall, because the timer was created
        /// with components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The page panels share a 760 by 340 size and start at x 999, outside
        /// the 764-wide client area, except pnlBack2 at 0, until Load and MovePanel place them. It
        /// also wires the buttons, links, timer, Load and FormClosing, and sets Arabic defaults for
        /// most texts, which ApplyLanguage and ApplyPageTexts overwrite.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            label21 = new Label();
            lblFinshTitle1 = new Label();
            lblErorrNumber = new Label();
            pnlBackErr = new Panel();
            label10 = new Label();
            llblVelvevia_Download_fromMicrosoft = new LinkLabel();
            llblVelvevia_Download_Lib = new LinkLabel();
            llblVelvevia_Download = new LinkLabel();
            label23 = new Label();
            chkStipulation = new CheckBox();
            pnlBackFinsh = new Panel();
            chkFinshTitle2 = new CheckBox();
            chkFinshTitle1 = new CheckBox();
            picSetupSplash = new PictureBox();
            lblFinshTitle2 = new Label();
            pnlBack1 = new Panel();
            txtAgreement = new TextBox();
            pnlBack2 = new Panel();
            lblTitleBrowse2 = new Label();
            txtBrowse = new TextBox();
            btnBrowse = new Button();
            lblTitleBrowse1 = new Label();
            pnlLogo = new Panel();
            lblTitle2 = new Label();
            lblTitle1 = new Label();
            picProductIcon = new PictureBox();
            lblBar3 = new Label();
            lblBar4 = new Label();
            lblBar2 = new Label();
            lblBar1 = new Label();
            pnlFooter = new Panel();
            btnBack = new Button();
            btnNext = new Button();
            btnFinsh = new Button();
            pnlBack3 = new Panel();
            progressBar1 = new ProgressBar();
            lblInstallTitle1 = new Label();
            lblInstallTitle2 = new Label();
            tmrInstall = new Timer(components);
            pnlBackErr.SuspendLayout();
            pnlBackFinsh.SuspendLayout();
            ((ISupportInitialize)picSetupSplash).BeginInit();
            pnlBack1.SuspendLayout();
            pnlBack2.SuspendLayout();
            pnlLogo.SuspendLayout();
            ((ISupportInitialize)picProductIcon).BeginInit();
            pnlFooter.SuspendLayout();
            pnlBack3.SuspendLayout();
            SuspendLayout();

            label21.BackColor = Color.Maroon;
            label21.ForeColor = Color.White;
            label21.Location = new Point(1, 12);
            label21.Name = "label21";
            label21.Size = new Size(756, 54);
            label21.TabIndex = 16;
            label21.Text = "عفوا ..  لم يكتمل تنصيب البرنامج\r\nSorry.. the installation of the program has not been completed";
            label21.TextAlign = ContentAlignment.MiddleCenter;

            lblFinshTitle1.Font = new Font("Arial", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 178);
            lblFinshTitle1.Location = new Point(243, 57);
            lblFinshTitle1.Name = "lblFinshTitle1";
            lblFinshTitle1.Size = new Size(452, 54);
            lblFinshTitle1.TabIndex = 28;
            lblFinshTitle1.Text = "تم التنصيب بنجاح";
            lblFinshTitle1.TextAlign = ContentAlignment.MiddleLeft;

            lblErorrNumber.BackColor = Color.Maroon;
            lblErorrNumber.ForeColor = Color.White;
            lblErorrNumber.Location = new Point(1, 44);
            lblErorrNumber.Name = "lblErorrNumber";
            lblErorrNumber.RightToLeft = RightToLeft.No;
            lblErorrNumber.Size = new Size(45, 291);
            lblErorrNumber.TabIndex = 16;
            lblErorrNumber.Text = "X:X";
            lblErorrNumber.TextAlign = ContentAlignment.MiddleCenter;

            pnlBackErr.Controls.Add(label10);
            pnlBackErr.Controls.Add(llblVelvevia_Download_fromMicrosoft);
            pnlBackErr.Controls.Add(llblVelvevia_Download_Lib);
            pnlBackErr.Controls.Add(llblVelvevia_Download);
            pnlBackErr.Controls.Add(label23);
            pnlBackErr.Controls.Add(label21);
            pnlBackErr.Controls.Add(lblErorrNumber);
            pnlBackErr.Location = new Point(999, 57);
            pnlBackErr.Name = "pnlBackErr";
            pnlBackErr.Size = new Size(760, 340);
            pnlBackErr.TabIndex = 18;

            label10.ForeColor = Color.Maroon;
            label10.Location = new Point(74, 138);
            label10.Name = "label10";
            label10.RightToLeft = RightToLeft.No;
            label10.Size = new Size(648, 47);
            label10.TabIndex = 325;
            label10.Text = "It seems that your setup file is damaged or your device is missing one of the necessary driver libraries, please click on the following links, to get the latest version of the program.";

            llblVelvevia_Download_fromMicrosoft.AutoSize = true;
            llblVelvevia_Download_fromMicrosoft.LinkBehavior = LinkBehavior.HoverUnderline;
            llblVelvevia_Download_fromMicrosoft.Location = new Point(246, 287);
            llblVelvevia_Download_fromMicrosoft.Name = "llblVelvevia_Download_fromMicrosoft";
            llblVelvevia_Download_fromMicrosoft.Size = new Size(329, 26);
            llblVelvevia_Download_fromMicrosoft.TabIndex = 324;
            llblVelvevia_Download_fromMicrosoft.TabStop = true;
            llblVelvevia_Download_fromMicrosoft.Text = "تحميل مكتبة التشغيل من موقع ميكروسوفت | اضغط هنا\r\nDownload the driver library from the Microsoft website | Press here";
            llblVelvevia_Download_fromMicrosoft.TextAlign = ContentAlignment.MiddleCenter;
            llblVelvevia_Download_fromMicrosoft.LinkClicked += new LinkLabelLinkClickedEventHandler(llblVelvevia_Download_fromMicrosoft_LinkClicked);

            llblVelvevia_Download_Lib.AutoSize = true;
            llblVelvevia_Download_Lib.LinkBehavior = LinkBehavior.HoverUnderline;
            llblVelvevia_Download_Lib.Location = new Point(429, 220);
            llblVelvevia_Download_Lib.Name = "llblVelvevia_Download_Lib";
            llblVelvevia_Download_Lib.Size = new Size(250, 26);
            llblVelvevia_Download_Lib.TabIndex = 323;
            llblVelvevia_Download_Lib.TabStop = true;
            llblVelvevia_Download_Lib.Text = "تحميل مكتبة التشغيل الضرورية | اضغط هنا\r\nDownload the necessary driver library | Press here";
            llblVelvevia_Download_Lib.TextAlign = ContentAlignment.MiddleCenter;
            llblVelvevia_Download_Lib.LinkClicked += new LinkLabelLinkClickedEventHandler(llblVelvevia_Download_Lib_LinkClicked);

            llblVelvevia_Download.AutoSize = true;
            llblVelvevia_Download.LinkBehavior = LinkBehavior.HoverUnderline;
            llblVelvevia_Download.Location = new Point(127, 220);
            llblVelvevia_Download.Name = "llblVelvevia_Download";
            llblVelvevia_Download.Size = new Size(248, 26);
            llblVelvevia_Download.TabIndex = 321;
            llblVelvevia_Download.TabStop = true;
            llblVelvevia_Download.Text = "تحميل نسخة جديدة من البرنامج  | اضغط هنا\r\nDownload a new copy of the program | Press here";
            llblVelvevia_Download.TextAlign = ContentAlignment.MiddleCenter;
            llblVelvevia_Download.LinkClicked += new LinkLabelLinkClickedEventHandler(llblVelvevia_Download_LinkClicked);

            label23.ForeColor = Color.Maroon;
            label23.Location = new Point(74, 80);
            label23.Name = "label23";
            label23.RightToLeft = RightToLeft.Yes;
            label23.Size = new Size(648, 47);
            label23.TabIndex = 320;
            label23.Text = "يبدو أن ملف الاعداد لديك معطوب أو جهازك يفتقد أحد مكتبات التشغيل الضرورية، الرجاء الضغط على الروابط التالي ، للحصول على آخر اصدار للبرنامج.";

            chkStipulation.Location = new Point(22, 309);
            chkStipulation.Name = "chkStipulation";
            chkStipulation.Size = new Size(714, 17);
            chkStipulation.TabIndex = 318;
            chkStipulation.Text = "قرأت اتفاقية الترخيص وأوافق على شروطها.";
            chkStipulation.UseVisualStyleBackColor = true;

            pnlBackFinsh.Controls.Add(chkFinshTitle2);
            pnlBackFinsh.Controls.Add(chkFinshTitle1);
            pnlBackFinsh.Controls.Add(picSetupSplash);
            pnlBackFinsh.Controls.Add(lblFinshTitle1);
            pnlBackFinsh.Controls.Add(lblFinshTitle2);
            pnlBackFinsh.Location = new Point(999, 77);
            pnlBackFinsh.Name = "pnlBackFinsh";
            pnlBackFinsh.Size = new Size(760, 340);
            pnlBackFinsh.TabIndex = 19;

            chkFinshTitle2.Checked = true;
            chkFinshTitle2.CheckState = CheckState.Checked;
            chkFinshTitle2.Location = new Point(243, 261);
            chkFinshTitle2.Name = "chkFinshTitle2";
            chkFinshTitle2.Size = new Size(452, 20);
            chkFinshTitle2.TabIndex = 330;
            chkFinshTitle2.Text = "زيارة موقعنا";
            chkFinshTitle2.UseVisualStyleBackColor = true;

            chkFinshTitle1.Checked = true;
            chkFinshTitle1.CheckState = CheckState.Checked;
            chkFinshTitle1.Location = new Point(243, 231);
            chkFinshTitle1.Name = "chkFinshTitle1";
            chkFinshTitle1.Size = new Size(452, 20);
            chkFinshTitle1.TabIndex = 329;
            chkFinshTitle1.Text = "تشغيل البرنامج";
            chkFinshTitle1.UseVisualStyleBackColor = true;

            picSetupSplash.Dock = DockStyle.Left;
            picSetupSplash.Image = (Image)resources.GetObject("picSetupSplash.Image");
            picSetupSplash.Location = new Point(0, 0);
            picSetupSplash.Name = "picSetupSplash";
            picSetupSplash.Size = new Size(200, 340);
            picSetupSplash.SizeMode = PictureBoxSizeMode.StretchImage;
            picSetupSplash.TabIndex = 328;
            picSetupSplash.TabStop = false;

            lblFinshTitle2.ForeColor = Color.Black;
            lblFinshTitle2.Location = new Point(243, 137);
            lblFinshTitle2.Name = "lblFinshTitle2";
            lblFinshTitle2.Size = new Size(452, 54);
            lblFinshTitle2.TabIndex = 16;
            lblFinshTitle2.Text = "سيتم تحويلك إلى تجهيز قاعدة البيانات لإتمام اعداد البرنامج ، مع العلم بإمكانك اكماله لاحقا";
            lblFinshTitle2.TextAlign = ContentAlignment.MiddleLeft;

            pnlBack1.Controls.Add(txtAgreement);
            pnlBack1.Controls.Add(chkStipulation);
            pnlBack1.Location = new Point(999, 70);
            pnlBack1.Name = "pnlBack1";
            pnlBack1.Size = new Size(760, 340);
            pnlBack1.TabIndex = 323;

            txtAgreement.BackColor = Color.White;
            txtAgreement.Location = new Point(22, 8);
            txtAgreement.Multiline = true;
            txtAgreement.Name = "txtAgreement";
            txtAgreement.ReadOnly = true;
            txtAgreement.ScrollBars = ScrollBars.Vertical;
            txtAgreement.Size = new Size(714, 293);
            txtAgreement.TabIndex = 319;
            txtAgreement.Text = "نموذج اتفاق\r\n";

            pnlBack2.Controls.Add(lblTitleBrowse2);
            pnlBack2.Controls.Add(txtBrowse);
            pnlBack2.Controls.Add(btnBrowse);
            pnlBack2.Controls.Add(lblTitleBrowse1);
            pnlBack2.Location = new Point(0, 72);
            pnlBack2.Name = "pnlBack2";
            pnlBack2.Size = new Size(760, 340);
            pnlBack2.TabIndex = 324;

            lblTitleBrowse2.Location = new Point(51, 151);
            lblTitleBrowse2.Name = "lblTitleBrowse2";
            lblTitleBrowse2.Size = new Size(659, 21);
            lblTitleBrowse2.TabIndex = 322;
            lblTitleBrowse2.Text = "اتفاقية الترخيص";
            lblTitleBrowse2.TextAlign = ContentAlignment.MiddleLeft;

            txtBrowse.Location = new Point(51, 175);
            txtBrowse.Name = "txtBrowse";
            txtBrowse.RightToLeft = RightToLeft.No;
            txtBrowse.Size = new Size(578, 20);
            txtBrowse.TabIndex = 324;

            btnBrowse.Location = new Point(635, 174);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(75, 23);
            btnBrowse.TabIndex = 323;
            btnBrowse.Text = "تصفح";
            btnBrowse.UseVisualStyleBackColor = true;
            btnBrowse.Click += new EventHandler(btnBrowse_Click);

            lblTitleBrowse1.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTitleBrowse1.Location = new Point(51, 72);
            lblTitleBrowse1.Name = "lblTitleBrowse1";
            lblTitleBrowse1.Size = new Size(658, 40);
            lblTitleBrowse1.TabIndex = 322;
            lblTitleBrowse1.Text = "اين تريد تنصيب البرنامج ؟";
            lblTitleBrowse1.TextAlign = ContentAlignment.MiddleLeft;

            pnlLogo.BackColor = Color.White;
            pnlLogo.Controls.Add(lblTitle2);
            pnlLogo.Controls.Add(lblTitle1);
            pnlLogo.Controls.Add(picProductIcon);
            pnlLogo.Dock = DockStyle.Top;
            pnlLogo.Location = new Point(0, 0);
            pnlLogo.Name = "pnlLogo";
            pnlLogo.Size = new Size(764, 70);
            pnlLogo.TabIndex = 328;

            lblTitle2.Location = new Point(133, 33);
            lblTitle2.Name = "lblTitle2";
            lblTitle2.Size = new Size(621, 30);
            lblTitle2.TabIndex = 322;
            lblTitle2.Text = "اتفاقية الترخيص";

            lblTitle1.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            lblTitle1.Location = new Point(133, 9);
            lblTitle1.Name = "lblTitle1";
            lblTitle1.Size = new Size(621, 18);
            lblTitle1.TabIndex = 322;
            lblTitle1.Text = "اتفاقية الترخيص";

            picProductIcon.BackColor = Color.Transparent;
            picProductIcon.Location = new Point(26, 0);
            picProductIcon.Name = "picProductIcon";
            picProductIcon.Size = new Size(100, 70);
            picProductIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            picProductIcon.TabIndex = 16;
            picProductIcon.TabStop = false;

            lblBar3.BackColor = SystemColors.ButtonShadow;
            lblBar3.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblBar3.ForeColor = Color.White;
            lblBar3.Location = new Point(679, 21);
            lblBar3.Name = "lblBar3";
            lblBar3.RightToLeft = RightToLeft.No;
            lblBar3.Size = new Size(20, 20);
            lblBar3.TabIndex = 0;
            lblBar3.TextAlign = ContentAlignment.MiddleCenter;

            lblBar4.BackColor = SystemColors.ButtonShadow;
            lblBar4.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblBar4.ForeColor = Color.White;
            lblBar4.Location = new Point(654, 21);
            lblBar4.Name = "lblBar4";
            lblBar4.RightToLeft = RightToLeft.No;
            lblBar4.Size = new Size(20, 20);
            lblBar4.TabIndex = 0;
            lblBar4.TextAlign = ContentAlignment.MiddleCenter;

            lblBar2.BackColor = SystemColors.ButtonShadow;
            lblBar2.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblBar2.ForeColor = Color.White;
            lblBar2.Location = new Point(706, 21);
            lblBar2.Name = "lblBar2";
            lblBar2.RightToLeft = RightToLeft.No;
            lblBar2.Size = new Size(20, 20);
            lblBar2.TabIndex = 0;
            lblBar2.TextAlign = ContentAlignment.MiddleCenter;

            lblBar1.BackColor = SystemColors.ButtonShadow;
            lblBar1.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblBar1.ForeColor = Color.White;
            lblBar1.Location = new Point(731, 21);
            lblBar1.Name = "lblBar1";
            lblBar1.RightToLeft = RightToLeft.No;
            lblBar1.Size = new Size(20, 20);
            lblBar1.TabIndex = 0;
            lblBar1.TextAlign = ContentAlignment.MiddleCenter;

            pnlFooter.BackgroundImage = (Image)resources.GetObject("pnlFooter.BackgroundImage");
            pnlFooter.BackgroundImageLayout = ImageLayout.None;
            pnlFooter.Controls.Add(lblBar1);
            pnlFooter.Controls.Add(lblBar2);
            pnlFooter.Controls.Add(lblBar3);
            pnlFooter.Controls.Add(btnBack);
            pnlFooter.Controls.Add(lblBar4);
            pnlFooter.Controls.Add(btnNext);
            pnlFooter.Controls.Add(btnFinsh);
            pnlFooter.Dock = DockStyle.Bottom;
            pnlFooter.Location = new Point(0, 427);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new Size(764, 50);
            pnlFooter.TabIndex = 327;

            btnBack.Location = new Point(214, 15);
            btnBack.Name = "btnBack";
            btnBack.Size = new Size(75, 23);
            btnBack.TabIndex = 1;
            btnBack.Text = "السابق";
            btnBack.UseVisualStyleBackColor = true;
            btnBack.Click += new EventHandler(btnBack_Click);

            btnNext.Location = new Point(126, 15);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(87, 23);
            btnNext.TabIndex = 2;
            btnNext.Text = "التالي";
            btnNext.UseVisualStyleBackColor = true;
            btnNext.Click += new EventHandler(btnNext_Click);

            btnFinsh.Location = new Point(45, 15);
            btnFinsh.Name = "btnFinsh";
            btnFinsh.Size = new Size(75, 23);
            btnFinsh.TabIndex = 3;
            btnFinsh.Text = "انهاء";
            btnFinsh.UseVisualStyleBackColor = true;
            btnFinsh.Click += new EventHandler(btnFinsh_Click);

            pnlBack3.Controls.Add(progressBar1);
            pnlBack3.Controls.Add(lblInstallTitle1);
            pnlBack3.Controls.Add(lblInstallTitle2);
            pnlBack3.Location = new Point(999, 68);
            pnlBack3.Name = "pnlBack3";
            pnlBack3.Size = new Size(760, 340);
            pnlBack3.TabIndex = 553;

            progressBar1.Location = new Point(91, 240);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(575, 24);
            progressBar1.TabIndex = 29;
            progressBar1.Value = 50;

            lblInstallTitle1.Font = new Font("Arial", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 178);
            lblInstallTitle1.Location = new Point(91, 57);
            lblInstallTitle1.Name = "lblInstallTitle1";
            lblInstallTitle1.Size = new Size(575, 54);
            lblInstallTitle1.TabIndex = 28;
            lblInstallTitle1.Text = "جاري التنصيب ..";
            lblInstallTitle1.TextAlign = ContentAlignment.MiddleLeft;

            lblInstallTitle2.ForeColor = Color.Black;
            lblInstallTitle2.Location = new Point(91, 179);
            lblInstallTitle2.Name = "lblInstallTitle2";
            lblInstallTitle2.Size = new Size(575, 54);
            lblInstallTitle2.TabIndex = 16;
            lblInstallTitle2.Text = "جاري التنصيب ، الرجاء الانتظار..";
            lblInstallTitle2.TextAlign = ContentAlignment.BottomLeft;

            tmrInstall.Tick += new EventHandler(tmrInstall_Tick);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(764, 477);
            Controls.Add(pnlLogo);
            Controls.Add(pnlBack1);
            Controls.Add(pnlBackErr);
            Controls.Add(pnlFooter);
            Controls.Add(pnlBack2);
            Controls.Add(pnlBackFinsh);
            Controls.Add(pnlBack3);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "frmMain";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تنصيب";
            FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
            Load += new EventHandler(frmMain_Load);
            pnlBackErr.ResumeLayout(false);
            pnlBackErr.PerformLayout();
            pnlBackFinsh.ResumeLayout(false);
            ((ISupportInitialize)picSetupSplash).EndInit();
            pnlBack1.ResumeLayout(false);
            pnlBack1.PerformLayout();
            pnlBack2.ResumeLayout(false);
            pnlBack2.PerformLayout();
            pnlLogo.ResumeLayout(false);
            ((ISupportInitialize)picProductIcon).EndInit();
            pnlFooter.ResumeLayout(false);
            pnlBack3.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
