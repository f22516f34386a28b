/*
 * Drives frmMain and frmMode on the sample package. The constructor rebuilds the package and
 * Company folder with PackagingTool.Main, puts the opener directory first on PATH, and points
 * XDG_OPEN_LOG at this class's log file. Dispose removes the install target, the Start Menu
 * folder, shortcut, registry keys and the wizard's temp folders. Start loads the long layout and
 * shows the wizard. Install ticks the licence, moves to the folder page, sets the target and
 * presses Next, pumping events until the wizard leaves page 3. Tests then check files, registry
 * values and the lines the opener logged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Velvevia;
using Xunit;

/// <summary>
/// The setup wizard as Main creates it, on the packaging tool's sample package laid out beside
/// the test host (Velvevia\ and the Company folder). Modal dialogs are answered by a timer,
/// so no test waits on one: message boxes get Answer, the mode dialog gets Mode.
/// </summary>
public class SetupWizardTests : IDisposable
{
    /// <summary>
    /// Full hive names for Registry.GetValue; Dispose deletes the same keys through
    /// Registry.CurrentUser.
    /// </summary>
    const string Entry = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\SampleSoft SampleApp";
    const string Settings = @"HKEY_CURRENT_USER\software\SampleSoft\SampleApp";
    static readonly string Company = Path.Combine(Application.StartupPath, "SampleSoft");
    static readonly string Desktop = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "SampleApp.lnk");
    // The Start Menu folder that the setup takes from tw.fo.
    static readonly string Menu = Path.Combine(tw.fo.Programs(), "SampleSoft");
    readonly string target = Path.Combine(Path.GetTempPath(), "SetupWizardTests", "SampleApp");
    readonly string openLog = Path.Combine(Path.GetTempPath(), "SetupWizardTests.xdg-open.log");
    readonly List<string> messages = new List<string>();
    /// <summary>
    /// The answer every message box gets; a test sets it before the dialogs it affects.
    /// </summary>
    DialogResult Answer = DialogResult.OK;
    /// <summary>
    /// Next twice is what closes the mode dialog with the install going on, as the mode test shows.
    /// </summary>
    Action<VelteNo.frmMode> Mode = mode => { Click(mode, "btnNext"); Click(mode, "btnNext"); };

    public SetupWizardTests()
    {
        // Clears anything left by an earlier test or run before the package is rebuilt.
        Dispose();
        PackagingTool.Main(new[] { Package.SampleProduct, Application.StartupPath, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Uninstall.exe") });
        Directory.CreateDirectory(Path.GetDirectoryName(Desktop));
        // The desktop's opener is the xdg-open stand-in, which records into XDG_OPEN_LOG.
        string stub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "xdg-open"));
        // Prefixing only once keeps PATH from growing each time the constructor runs.
        if (!Environment.GetEnvironmentVariable("PATH").StartsWith(stub))
        {
            Environment.SetEnvironmentVariable("PATH", stub + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }
        Environment.SetEnvironmentVariable("XDG_OPEN_LOG", openLog);
    }

    public void Dispose()
    {
        foreach (string folder in new[] { Package.Dir, Company, Path.GetDirectoryName(target), Menu })
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }
        // The wizard's own temp folder, which a form that the test leaves open does not clean.
        foreach (string folder in Directory.GetDirectories(Path.GetTempPath(), "SampleSoftSetup~*"))
        {
            Directory.Delete(folder, true);
        }
        File.Delete(Desktop);
        File.Delete(openLog);
        Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\SampleSoft SampleApp", false);
        Registry.CurrentUser.DeleteSubKeyTree(@"software\SampleSoft", false);
    }

    /// <summary>The lines that the xdg-open stand-in recorded, once its processes are done.</summary>
    string[] Opened(int count)
    {
        // Polls every 100 ms for up to 10 seconds and then returns whatever the log holds, so too
        // few lines show up as an assertion failure rather than a hang.
        DateTime end = DateTime.Now.AddSeconds(10);
        while ((!File.Exists(openLog) || File.ReadAllLines(openLog).Length < count) && DateTime.Now < end)
        {
            System.Threading.Thread.Sleep(100);
        }
        return File.ReadAllLines(openLog);
    }

    /// <summary>
    /// Find searches all child controls and takes the first match, so a missing name throws.
    /// </summary>
    static void Click(Form form, string button) => ((Button)form.Controls.Find(button, true)[0]).PerformClick();
    static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];
    /// <summary>
    /// Pages are numbered 1 to 5 in this order; FindIndex gives -1 when no panel is at Left 0, so 0
    /// means none is showing.
    /// </summary>
    static int Page(frmMain form) => new[] { "pnlBack1", "pnlBack2", "pnlBack3", "pnlBackFinsh", "pnlBackErr" }.ToList().FindIndex(p => Find<Panel>(form, p).Left == 0) + 1;

    /// <summary>Runs action while the dialogs that it opens are answered.</summary>
    void Run(Action action)
    {
        Dialogs.Run(action, messages, () => Answer, form =>
        {
            // Mode is cleared before it runs, so later ticks do not answer the same dialog again
            // while the first answer is still clicking.
            if (form is VelteNo.frmMode mode && Mode != null)
            {
                Action<VelteNo.frmMode> answer = Mode;
                Mode = null;
                answer(mode);
            }
        });
    }

    /// <summary>The wizard as Main opens it after the long layout loaded.</summary>
    frmMain Start(bool alluser = false, bool en = false)
    {
        var setup = new Installer(true);
        Assert.True(setup.Loaded);
        // tw.pr.LK is set by the Installer load just above.
        var form = new frmMain(setup, alluser, en, tw.pr.LK);
        Run(form.Show);
        return form;
    }

    /// <summary>From the licence page through the folder page to the installed finish page.</summary>
    void Install(frmMain form)
    {
        Find<CheckBox>(form, "chkStipulation").Checked = true;
        // Calling the handler directly moves to the folder page; no message is expected there
        // because the checkbox is ticked.
        form.btnNext_Click(null, null);
        Find<TextBox>(form, "txtBrowse").Text = target;
        Run(() =>
        {
            form.btnNext_Click(null, null);
            DateTime end = DateTime.Now.AddSeconds(20);
            // Next on the folder page starts the install; events are pumped until the page changes
            // from 3, for at most 20 seconds.
            while (Page(form) == 3 && DateTime.Now < end)
            {
                Application.DoEvents();
            }
        });
    }

    [Fact]
    public void ModeDialogSwitchesTextsLiveAndOnlyNextTwiceProceeds()
    {
        Package.Write();
        // Loads the package first; the dialog's titles checked below carry the sample app's name.
        new Installer(true);
        var mode = new VelteNo.frmMode();
        var texts = new List<string>();
        Mode = m =>
        {
            texts.Add(m.Text);
            Find<RadioButton>(m, "rbLangEnglish").Checked = true;
            texts.Add(m.Text);
            Find<RadioButton>(m, "rbUserAll").Checked = true;
            Click(m, "btnNext");
            Click(m, "btnNext");
        };
        Run(() => mode.ShowDialog());
        // The title changes as soon as English is checked, before any Next.
        Assert.Equal(new[] { "تنصيب برنامج العينة", "Installation SampleApp" }, texts);
        Assert.False(mode.cancelInstall);
        Assert.True(mode.langEN && mode.allUser);

        var closed = new VelteNo.frmMode();
        // One Next and then Close leaves cancelInstall true, so a single Next does not finish the
        // dialog.
        Mode = m => { Click(m, "btnNext"); m.Close(); };
        Run(() => closed.ShowDialog());
        Assert.True(closed.cancelInstall);
    }

    [Fact]
    public void PerUserInstallWritesEntryFilesShortcutsAndSettings()
    {
        frmMain form = Start();
        Assert.Equal(1, Page(form));
        // The per-user default is under LocalApplicationData; backslashes are turned into slashes
        // before comparing.
        Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SampleSoft", "SampleApp"), Find<TextBox>(form, "txtBrowse").Text.Replace('\\', '/'));
        Install(form);
        Assert.Equal(4, Page(form));
        Assert.Empty(messages);
        Assert.True(File.Exists(Path.Combine(target, "SampleApp.exe")) && File.Exists(Path.Combine(target, "Uninstall.exe")) && File.Exists(Path.Combine(target, "prd.vpd")));
        Assert.Contains("Target=" + target + "\\SampleApp.exe", File.ReadAllText(Desktop));
        Assert.True(File.Exists(Path.Combine(Menu, "SampleApp.lnk")));
        Assert.Equal("SampleSoft SampleApp برنامج العينة", Registry.GetValue(Entry, "DisplayName", null));
        Assert.Equal(target + @"\Uninstall.exe", Registry.GetValue(Entry, "UninstallString", null));
        Assert.Equal(2048, Registry.GetValue(Entry, "EstimatedSize", null));
        Assert.Equal("1.0.0", Registry.GetValue(Entry, "DisplayVersion", null));
        Assert.Equal(1256, Registry.GetValue(Entry, "Language", null));
        // The mode dialog was left at Arabic, so the settings carry it.
        Assert.Equal("ar", Registry.GetValue(Settings, "languser", null));
        // UCheck is today's date with the slashes removed, stored as a number.
        Assert.Equal(int.Parse(DateText.getDateG().Replace("/", "")), Registry.GetValue(Settings, "UCheck", null));
        Assert.Equal(0, Registry.GetValue(Settings, "isHttp", null));
        Assert.Equal("admin", Registry.GetValue(Settings, "LastUserEnter", null));

        // Finish opens the installed program and a setup address, each through the opener.
        Find<Button>(form, "btnFinsh").PerformClick();
        // Each is opened by an opener process of its own, so they are recorded in either order.
        Assert.Equal(new[] { target + @"\SampleApp.exe", "https://velvevia.example?actoin=setup&setupver=" + Application.ProductVersion + "&p=7&app=SampleApp&ver=1.0.0&err=none" }.OrderBy(s => s),
            Opened(2).OrderBy(s => s));
    }

    [Fact]
    public void LicencePageRefusesNextWithoutTheCheckboxAndMovePanelClamps()
    {
        // All users in English; with both given, no mode dialog opens.
        frmMain form = Start(true, true);
        Run(() => form.btnNext_Click(null, null));
        Assert.Equal(new[] { "You must read and agree to the license terms" }, messages);
        Assert.Equal(1, Page(form));
        // MovePanel clamps: -5 stays on page 1 with Back disabled, and 6 goes to the last page,
        // the error page 5.
        form.MovePanel(-5);
        Assert.Equal(1, Page(form));
        Assert.False(Find<Button>(form, "btnBack").Enabled);
        form.MovePanel(6);
        Assert.Equal(5, Page(form));
    }

    [Fact]
    public void AllUsersRestartSkipsTheDialogAndTakesScopeAndLanguage()
    {
        frmMain form = Start(true, true);
        Assert.NotNull(Mode);  // still unused: the mode dialog was not shown
        Assert.Equal("Installation SampleApp", form.Text);
        // The all-users default is under ProgramFiles, joined with backslashes.
        Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\SampleSoft\SampleApp", Find<TextBox>(form, "txtBrowse").Text);
    }

    [Fact]
    public void BrowseAppendsCompanyAndProductFolder()
    {
        frmMain form = Start(true, true);
        Directory.CreateDirectory(target);
        Find<TextBox>(form, "txtBrowse").Text = target;
        Run(() =>
        {
            // The folder browser is modal, so a second timer presses OK on any modal form other
            // than the wizard.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f != form).ToList())
                {
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                }
            };
            timer.Start();
            // btnBrowse_Click is private, so it is called through reflection.
            form.GetType().GetMethod("btnBrowse_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
            timer.Stop();
        });
        // The company and product folders are appended to the chosen folder.
        Assert.Equal(target + @"\SampleSoft\SampleApp", Find<TextBox>(form, "txtBrowse").Text);
    }

    [Fact]
    public void ExistingFolderIsOverwrittenOnYesAndKeptAsBackupOnNo()
    {
        Directory.CreateDirectory(target);
        File.WriteAllText(Path.Combine(target, "old.txt"), "old");
        // No to the overwrite question keeps the old folder as a backup.
        Answer = DialogResult.No;
        frmMain form = Start();
        Install(form);
        Assert.Equal(4, Page(form));
        string backup = Directory.GetDirectories(Path.GetDirectoryName(target), "SampleApp_backup-*").Single();
        // The backup name carries year, month and day without padding, then a number of one to
        // four digits.
        Assert.Matches(@"SampleApp_backup-" + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + @"-\d{1,4}$", backup);
        Assert.True(File.Exists(Path.Combine(backup, "old.txt")));
        Assert.False(File.Exists(Path.Combine(target, "old.txt")));
        // The last message names the backup folder.
        Assert.Contains(backup.Replace('/', '\\').Split('\\').Last(), messages.Last());

        Answer = DialogResult.Yes;
        // Yes overwrites: the changed file is replaced and no second backup is made.
        File.WriteAllText(Path.Combine(target, "SampleApp.exe"), "changed");
        form = Start(true, true);
        Install(form);
        Assert.Equal(4, Page(form));
        Assert.NotEqual("changed", File.ReadAllText(Path.Combine(target, "SampleApp.exe")));
        Assert.Single(Directory.GetDirectories(Path.GetDirectoryName(target), "SampleApp_backup-*"));
    }

    [Fact]
    public void FailedCopyShowsErrorPageWithStatusSlotsAndDownloadLink()
    {
        frmMain form = Start(true, true);
        // With the Company folder gone the copy fails, which sends the wizard to the error page.
        Directory.Delete(Company, true);
        Install(form);
        Assert.Equal(5, Page(form));
        // One status line per step; only step 6 passed here.
        Assert.Equal(new[] { "1:X", "2:X", "3:X", "4:X", "5:X", "6:OK", "7:X", "8:X", "9:X" }, Find<Label>(form, "lblErorrNumber").Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        Assert.Contains("عفوا فشل التنصيب", messages);
        var link = Find<LinkLabel>(form, "llblVelvevia_Download");
        // OnLinkClicked is protected, so reflection raises the click as a user's click would.
        typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        // The address opened from the error page reports err=9800 where the finish page reported
        // err=none.
        Assert.Equal(new[] { "https://velvevia.example/?actoin=setup&setupver=" + Application.ProductVersion + "&p=7&app=SampleApp&ver=1.0.0&err=9800" }, Opened(1));
    }
}
