using System;
using Microsoft.Win32;

namespace Velvevia
{
    /// <summary>
    /// Drives installation: loads the descriptor, picks the install folder, registers the uninstall
    /// entry, creates shortcuts and writes default settings.
    /// </summary>
    class Installer
    {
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
            Velvevia.cCS descriptor = new Velvevia.cCS();
            if (longLayout)
            {
                descriptor.Load(tw.num[151], tw.num[136], tw.num[155], tw.num[144], tw.com.Substring(24, 4), true);
                if (descriptor.Loaded)
                {
                    if (tw.pr.PID > 0)
                    {
                        Loaded = true;
                    }
                    Velvevia.cCS setupFiles = new Velvevia.cCS();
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
                    Velvevia.cCS setupFiles = new Velvevia.cCS();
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
                SetupPathApp = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\" + tw.pr.Company + @"\" + tw.pr.PFolder;
            }
            else
            {
                SetupPathApp = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + tw.pr.Company + @"\" + tw.pr.PFolder;
            }

        }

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

        /// <summary>
        /// Per-machine registration under HKLM needs administrator rights. Any failure returns
        /// false, and the values written before it stay in place.
        /// </summary>
        public bool RegisterUninstall(bool AllUser)
        {
            string a = getUninstall(AllUser) + tw.pr.Company + " " + tw.pr.PFolder;
            bool f = true;
            try
            {
                Registry.SetValue(a, "DisplayIcon", SetupPathApp + "\\" + tw.pr.NameEN + ".exe", Microsoft.Win32.RegistryValueKind.String);
                Registry.SetValue(a, "DisplayName", tw.pr.Company + " " + tw.pr.PFolder + " " + tw.pr.NameAR, Microsoft.Win32.RegistryValueKind.String);
                Registry.SetValue(a, "DisplayVersion", tw.pr.Ver, Microsoft.Win32.RegistryValueKind.String);
                Registry.SetValue(a, "Publisher", tw.pr.Company + " Company", Microsoft.Win32.RegistryValueKind.String);
                Registry.SetValue(a, "InstallLocation", SetupPathApp, Microsoft.Win32.RegistryValueKind.String);
                Registry.SetValue(a, "InstallDate", "", Microsoft.Win32.RegistryValueKind.String);
                Registry.SetValue(a, "InstallSource", "", Microsoft.Win32.RegistryValueKind.String);
                Registry.SetValue(a, "Language", 1256, Microsoft.Win32.RegistryValueKind.DWord);
                Registry.SetValue(a, "UninstallString", SetupPathApp + @"\Uninstall.exe", Microsoft.Win32.RegistryValueKind.String);
                // Size must be numeric text, because a DWord value is converted from it and
                // anything else throws.
                Registry.SetValue(a, "EstimatedSize", tw.pr.Size, Microsoft.Win32.RegistryValueKind.DWord);
                Registry.SetValue(a, "AuthorizedCDFPrefix", "", Microsoft.Win32.RegistryValueKind.String);
                Registry.SetValue(a, "Contact", "", Microsoft.Win32.RegistryValueKind.String);
                Registry.SetValue(a, "Readme", "", Microsoft.Win32.RegistryValueKind.String);
                Registry.SetValue(a, "NoModify", 1, Microsoft.Win32.RegistryValueKind.DWord);
                Registry.SetValue(a, "NoRepair", 1, Microsoft.Win32.RegistryValueKind.DWord);
                Registry.SetValue(a, "HelpTelephone", "", Microsoft.Win32.RegistryValueKind.String);
                Registry.SetValue(a, "HelpLink", "https://velvevia.example/", Microsoft.Win32.RegistryValueKind.String);
                Registry.SetValue(a, "URLUpdateInfo", "https://velvevia.example/", Microsoft.Win32.RegistryValueKind.String);
                Registry.SetValue(a, "URLInfoAbout", "", Microsoft.Win32.RegistryValueKind.String);
            }
            catch
            {
                f = false;
            }
            return f;
        }

        IWshRuntimeLibrary.WshShellClass WshShell;
        /// <summary>
        /// Creates _path + ".lnk" pointing at target and takes its icon from the target file. On
        /// failure the message is shown and false is returned.
        /// </summary>
        public bool CreateShortcut(string _path, string target)
        {
            try
            {
                WshShell = new IWshRuntimeLibrary.WshShellClass();

                string shortcutAddress = _path + @".lnk";
                IWshRuntimeLibrary.IWshShortcut Shortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(shortcutAddress);
                Shortcut.TargetPath = target;
                Shortcut.Description = tw.pr.Description;
                Shortcut.WorkingDirectory = SetupPathApp;
                Shortcut.IconLocation = target;
                Shortcut.Save();

                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

		/// <summary>
		/// Writes default user settings. k adds first-run values such as the last user and the
		/// database choices.
		/// </summary>
		public bool WriteDefaultSettings(bool k)
        {
            string d = cCM.getDateG();
            String a = @"HKEY_CURRENT_USER\software\" + tw.pr.Company + @"\" + tw.pr.RTitle;
         
            bool f = true;

            try
            {
                // A bool stored as a DWord is written as 0 or 1.
                Microsoft.Win32.Registry.SetValue(a, "isHttp", false, Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue(a, "languser", tw.reg.lang, Microsoft.Win32.RegistryValueKind.String);
                Microsoft.Win32.Registry.SetValue(a, "langReport", tw.reg.langReport, Microsoft.Win32.RegistryValueKind.String);
                Microsoft.Win32.Registry.SetValue(a, "ReportZoomPreviewImage", 1, Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue(a, "ReportZoomPreviewList", 1, Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue(a, "ReportZoomPreviewReceiptPayment", 1, Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue(a, "ReportZoomPreview", 1, Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue(a, "UShowForm", "1", Microsoft.Win32.RegistryValueKind.DWord);
                // With the slashes removed, the date is an eight-digit number, which fits in a
                // DWord.
                Microsoft.Win32.Registry.SetValue(a, "UCheck", d.Replace("/", ""), Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue(a, "UDate", d, Microsoft.Win32.RegistryValueKind.String);
                Microsoft.Win32.Registry.SetValue(a, "URemember", d.Replace("/", ""), Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue(a, "PrinterStatus", 0, Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue(a, "PrinterTitleA4", "", Microsoft.Win32.RegistryValueKind.String);
                Microsoft.Win32.Registry.SetValue(a, "PrinterTitleRoll", "", Microsoft.Win32.RegistryValueKind.String);
                Microsoft.Win32.Registry.SetValue(a, "NetworkType", tw.reg.NetworkType, Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue(a, "NetworkProxyType", tw.reg.NetworkProxyType, Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue(a, "NetworkProxyTrust", tw.reg.NetworkProxyTrust, Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue(a, "NetworkProxyaddress", tw.reg.NetworkProxyaddress, Microsoft.Win32.RegistryValueKind.String);
                Microsoft.Win32.Registry.SetValue(a, "NetworkProxyPort", tw.reg.NetworkProxyPort, Microsoft.Win32.RegistryValueKind.String);
                Microsoft.Win32.Registry.SetValue(a, "NetworkProxyTrustUsername", tw.reg.NetworkProxyTrustUsername, Microsoft.Win32.RegistryValueKind.String);
                Microsoft.Win32.Registry.SetValue(a, "NetworkProxyTrustPassword", tw.reg.NetworkProxyTrustPassword, Microsoft.Win32.RegistryValueKind.String);
                if (k)
                {
                    Microsoft.Win32.Registry.SetValue(a, "ShowImageAutomatic", true, Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(a, "ShowTipOnStartUp", true, Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(a, "LastUserEnter", "admin", Microsoft.Win32.RegistryValueKind.String);
                    Microsoft.Win32.Registry.SetValue(a, "LastUserEnterDate", d, Microsoft.Win32.RegistryValueKind.String);
                    Microsoft.Win32.Registry.SetValue(a, "LastUserEnterTime", string.Format("{0:HH:mm:ss}", DateTime.Now), Microsoft.Win32.RegistryValueKind.String);
                    Microsoft.Win32.Registry.SetValue(a, "LastUserExitDate", d, Microsoft.Win32.RegistryValueKind.String);
                    Microsoft.Win32.Registry.SetValue(a, "LastUserExitTime", string.Format("{0:HH:mm:ss}", DateTime.Now), Microsoft.Win32.RegistryValueKind.String);
                    // Without a value kind these are stored as strings.
                    Microsoft.Win32.Registry.SetValue(a, "DbSQLLocalDB", "0");
                    Microsoft.Win32.Registry.SetValue(a, "DbSQLExpress", "0");
                    Microsoft.Win32.Registry.SetValue(a, "DbSQLServer", "0");
                    Microsoft.Win32.Registry.SetValue(a, "DblstbrName", "");
                }

            }
            catch (Exception)
            {
                f = false;
            }
            return f;
        }
    }
}
