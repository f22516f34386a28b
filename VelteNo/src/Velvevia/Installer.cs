/*
 * Sets up an installed product on Windows from descriptor data that cCS loads into tw.pr. The
 * constructor decodes the descriptor and then the setup pack and licence data. Each later step
 * builds its paths and key names from that shared tw.pr data and from SetupPathApp: the folder
 * choice, the uninstall entry, shortcuts and per-user defaults. Every registry write goes through
 * Registry.SetValue with a full hive-rooted key path, which creates missing keys.
 * RegisterUninstall and WriteDefaultSettings catch exceptions and return false rather than throw.
 */
using System;
using Microsoft.Win32;

namespace Velvevia
{
    class Installer
    {
        /// <summary>
        /// Null until SetDefaultFolder runs; string concatenation treats null as empty, so paths
        /// built from it would then start with a backslash.
        /// </summary>
        public string SetupPathApp;
        public bool Loaded;

		/// <summary>
		/// longLayout selects the long or short descriptor layout. Loaded is true only if loading
		/// succeeded and the product id is positive. The setup images and licence file are loaded
		/// either way once the descriptor loads.
		/// </summary>
		public Installer(bool longLayout)
        {
			Loaded = false;
            // This instance is only used to decode the descriptor; its results land in tw.pr, not
            // on the instance.
            cCS descriptor = new cCS();
            if (longLayout)
            {
                // The fourth argument is the part count print expects, and ReadLongLayout requires
                // the decoded array to have exactly tw.num[144] entries, so these two values must
                // stay in step (the short branch pairs tw.num[143] with ReadShortLayout the same
                // way).
                descriptor.Load(tw.num[151], tw.num[136], tw.num[155], tw.num[144], tw.com.Substring(24, 4), true);
                if (descriptor.Loaded)
                {
                    // PID here is the value ReadLongLayout parsed from part 0 during Load; a
                    // non-positive id keeps Loaded false even though the descriptor decoded.
                    if (tw.pr.PID > 0)
                    {
                        Loaded = true;
                    }
                    // SetupIcon and SetupSplash stay on this local instance and are dropped when
                    // the constructor ends. The result of LoadSetupFiles is ignored, so only what
                    // bi stores in tw.pr (oiu, RSC, RSCP) outlasts this call and it never affects
                    // Loaded.
                    cCS setupFiles = new cCS();
                    setupFiles.LoadSetupFiles();
                }
            }
            else
            {
                descriptor.Load(tw.num[151], tw.num[136], tw.num[155], tw.num[143], tw.com.Substring(24, 4), false);
                if (descriptor.Loaded)
                {
                    if (tw.pr.PID > 0)
                    {
                        Loaded = true;
                    }
                    cCS setupFiles = new cCS();
                    setupFiles.LoadSetupFiles();
                }
            }
        }

        /// <summary>
        /// Per-machine installs go under Program Files and per-user installs under local
        /// application data. This must run before RegisterUninstall, CreateShortcut and
        /// WriteDefaultSettings use SetupPathApp.
        /// </summary>
        public void SetDefaultFolder(bool AllUser)
        {
            if (AllUser)
            {
                // The result has the form <ProgramFiles>\<Company>\<PFolder>; in a 32-bit process
                // on 64-bit Windows ProgramFiles resolves to the x86 folder.
                SetupPathApp = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\" + tw.pr.Company + @"\" + tw.pr.PFolder;
            }
            else
            {
                SetupPathApp = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + tw.pr.Company + @"\" + tw.pr.PFolder;
            }

        }

        /// <summary>
        /// Returns a hive-rooted prefix in the form Registry.SetValue expects; writing under
        /// HKEY_LOCAL_MACHINE needs administrator rights, otherwise SetValue throws and
        /// RegisterUninstall returns false.
        /// </summary>
        private string getUninstall(bool AllUser)
        {
            if (AllUser)
            {
                return @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
            }
            else
            {
                return @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
            }
        }

        public bool RegisterUninstall(bool AllUser)
        {
            // Subkey name is Company, a space, then PFolder, so Company X with PFolder Y gives
            // ...\Uninstall\X Y; the same name is needed to find or remove the entry later.
            string key = getUninstall(AllUser) + tw.pr.Company + " " + tw.pr.PFolder;
            bool ok = true;
            try
            {
                // Assumes the main executable is named NameEN.exe inside SetupPathApp; the
                // uninstaller entry points at Uninstall.exe in the same folder.
                Registry.SetValue(key, "DisplayIcon", SetupPathApp + "\\" + tw.pr.NameEN + ".exe", RegistryValueKind.String);
                Registry.SetValue(key, "DisplayName", tw.pr.Company + " " + tw.pr.PFolder + " " + tw.pr.NameAR, RegistryValueKind.String);
                Registry.SetValue(key, "DisplayVersion", tw.pr.Ver, RegistryValueKind.String);
                Registry.SetValue(key, "Publisher", tw.pr.Company + " Company", RegistryValueKind.String);
                Registry.SetValue(key, "InstallLocation", SetupPathApp, RegistryValueKind.String);
                Registry.SetValue(key, "InstallDate", "", RegistryValueKind.String);
                Registry.SetValue(key, "InstallSource", "", RegistryValueKind.String);
                Registry.SetValue(key, "Language", 1256, RegistryValueKind.DWord);
                Registry.SetValue(key, "UninstallString", SetupPathApp + @"\Uninstall.exe", RegistryValueKind.String);
                // Size comes from the descriptor as text; with DWord kind SetValue converts it to
                // an Int32 and throws on non-numeric text, which lands in the catch.
                Registry.SetValue(key, "EstimatedSize", tw.pr.Size, RegistryValueKind.DWord);
                Registry.SetValue(key, "AuthorizedCDFPrefix", "", RegistryValueKind.String);
                Registry.SetValue(key, "Contact", "", RegistryValueKind.String);
                Registry.SetValue(key, "Readme", "", RegistryValueKind.String);
                // A value of 1 for NoModify and NoRepair hides the Modify and Repair actions for
                // this entry in the Windows program list.
                Registry.SetValue(key, "NoModify", 1, RegistryValueKind.DWord);
                Registry.SetValue(key, "NoRepair", 1, RegistryValueKind.DWord);
                Registry.SetValue(key, "HelpTelephone", "", RegistryValueKind.String);
                Registry.SetValue(key, "HelpLink", "https://velvevia.example/", RegistryValueKind.String);
                Registry.SetValue(key, "URLUpdateInfo", "https://velvevia.example/", RegistryValueKind.String);
                Registry.SetValue(key, "URLInfoAbout", "", RegistryValueKind.String);
            }
            catch
            {
                // Values written before the failing call stay in the registry; nothing is rolled
                // back.
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Replaced with a new Windows Script Host shell object on every CreateShortcut call.
        /// </summary>
        IWshRuntimeLibrary.WshShellClass WshShell;
        /// <summary>
        /// Creates path + ".lnk" pointing at target and takes its icon from the target file. On
        /// failure the message is shown and false is returned.
        /// </summary>
        public bool CreateShortcut(string path, string target)
        {
            try
            {
                WshShell = new IWshRuntimeLibrary.WshShellClass();

                // Callers pass the path without extension, so "...\Desktop\App" becomes
                // "...\Desktop\App.lnk".
                string shortcutAddress = path + @".lnk";
                // WshShell.CreateShortcut opens an existing shortcut at that path or starts a new
                // one; Save then writes or overwrites the file.
                IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(shortcutAddress);
                shortcut.TargetPath = target;
                shortcut.Description = tw.pr.Description;
                // The working directory is the install folder rather than the target's own folder,
                // so relative paths in the program resolve against SetupPathApp.
                shortcut.WorkingDirectory = SetupPathApp;
                shortcut.IconLocation = target;
                shortcut.Save();

                return true;
            }
            catch (Exception ex)
            {
                // The message box blocks until dismissed, so a failing call stops the setup flow
                // here.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

		/// <summary>
		/// k true adds first-run entries (tips, last user and times, database flags) on top of the
		/// settings written every time.
		/// </summary>
		public bool WriteDefaultSettings(bool k)
        {
            string date = DateText.getDateG();
            // Registry key names are case-insensitive, so this is the same key that cCS.n writes
            // under HKEY_CURRENT_USER\SOFTWARE\Company\RTitle.
            string key = @"HKEY_CURRENT_USER\software\" + tw.pr.Company + @"\" + tw.pr.RTitle;
         
            bool ok = true;

            try
            {
                // With DWord kind the boolean is converted to 0, and at 172 true becomes 1; string
                // "1" at 156 is converted the same way.
                Registry.SetValue(key, "isHttp", false, RegistryValueKind.DWord);
                Registry.SetValue(key, "languser", tw.reg.lang, RegistryValueKind.String);
                Registry.SetValue(key, "langReport", tw.reg.langReport, RegistryValueKind.String);
                Registry.SetValue(key, "ReportZoomPreviewImage", 1, RegistryValueKind.DWord);
                Registry.SetValue(key, "ReportZoomPreviewList", 1, RegistryValueKind.DWord);
                Registry.SetValue(key, "ReportZoomPreviewReceiptPayment", 1, RegistryValueKind.DWord);
                Registry.SetValue(key, "ReportZoomPreview", 1, RegistryValueKind.DWord);
                Registry.SetValue(key, "UShowForm", "1", RegistryValueKind.DWord);
                // Removing the slashes must leave only digits that fit in an Int32, since this is
                // stored as a DWord; otherwise SetValue throws and the method returns false with
                // earlier values already written.
                Registry.SetValue(key, "UCheck", date.Replace("/", ""), RegistryValueKind.DWord);
                Registry.SetValue(key, "UDate", date, RegistryValueKind.String);
                Registry.SetValue(key, "URemember", date.Replace("/", ""), RegistryValueKind.DWord);
                Registry.SetValue(key, "PrinterStatus", 0, RegistryValueKind.DWord);
                Registry.SetValue(key, "PrinterTitleA4", "", RegistryValueKind.String);
                Registry.SetValue(key, "PrinterTitleRoll", "", RegistryValueKind.String);
                // The tw.reg network values must likewise convert to Int32 for their DWord
                // entries.
                Registry.SetValue(key, "NetworkType", tw.reg.NetworkType, RegistryValueKind.DWord);
                Registry.SetValue(key, "NetworkProxyType", tw.reg.NetworkProxyType, RegistryValueKind.DWord);
                Registry.SetValue(key, "NetworkProxyTrust", tw.reg.NetworkProxyTrust, RegistryValueKind.DWord);
                Registry.SetValue(key, "NetworkProxyaddress", tw.reg.NetworkProxyaddress, RegistryValueKind.String);
                Registry.SetValue(key, "NetworkProxyPort", tw.reg.NetworkProxyPort, RegistryValueKind.String);
                Registry.SetValue(key, "NetworkProxyTrustUsername", tw.reg.NetworkProxyTrustUsername, RegistryValueKind.String);
                Registry.SetValue(key, "NetworkProxyTrustPassword", tw.reg.NetworkProxyTrustPassword, RegistryValueKind.String);
                if (k)
                {
                    Registry.SetValue(key, "ShowImageAutomatic", true, RegistryValueKind.DWord);
                    Registry.SetValue(key, "ShowTipOnStartUp", true, RegistryValueKind.DWord);
                    Registry.SetValue(key, "LastUserEnter", "admin", RegistryValueKind.String);
                    Registry.SetValue(key, "LastUserEnterDate", date, RegistryValueKind.String);
                    Registry.SetValue(key, "LastUserEnterTime", string.Format("{0:HH:mm:ss}", DateTime.Now), RegistryValueKind.String);
                    Registry.SetValue(key, "LastUserExitDate", date, RegistryValueKind.String);
                    Registry.SetValue(key, "LastUserExitTime", string.Format("{0:HH:mm:ss}", DateTime.Now), RegistryValueKind.String);
                    // With no kind given, the string values here are stored as REG_SZ.
                    Registry.SetValue(key, "DbSQLLocalDB", "0");
                    Registry.SetValue(key, "DbSQLExpress", "0");
                    Registry.SetValue(key, "DbSQLServer", "0");
                    Registry.SetValue(key, "DblstbrName", "");
                }

            }
            catch (Exception)
            {
                ok = false;
            }
            return ok;
        }
    }
}
