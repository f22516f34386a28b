/*
 * Runs the uninstaller against a staged sample install and checks what it removes and what it
 * keeps. The constructor first calls Dispose to clear leftovers, writes the package, copies
 * Uninstall.exe beside it, and creates four shortcut files and three registry keys. Each of the
 * first two facts adds the uninstall entry under one hive, runs the uninstaller as a separate mono
 * process, and asserts on files and keys. All registry access goes through Reg, which opens keys
 * in a new application domain on each call. The last fact instead loads the uninstaller in-process
 * against descriptor files written beside the test host.
 */
extern alias uninstall;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// Registry access from a fresh application domain: Mono caches registry keys per domain, and
/// the uninstaller changes them from another process.
/// </summary>
public class Reg : MarshalByRefObject
{
    /// <summary>
    /// The hive is compared by reference with Registry.LocalMachine and passed on as a bool, so the
    /// fresh domain opens its own key rather than using one from this domain. Any other hive,
    /// ClassesRoot included, ends up as CurrentUser.
    /// </summary>
    public static bool Exists(RegistryKey hive, string key) => Fresh().Exists(hive == Registry.LocalMachine, key);
    public static void Create(RegistryKey hive, string key) => Fresh().Create(hive == Registry.LocalMachine, key);
    public static void Delete(RegistryKey hive, string key) => Fresh().Delete(hive == Registry.LocalMachine, key);

    static Reg Fresh()
    {
        // A uniquely named domain is based at this domain's base directory, so the test assembly
        // can load in it.
        AppDomain domain = AppDomain.CreateDomain("registry" + Guid.NewGuid(), null, AppDomain.CurrentDomain.BaseDirectory, "", false);
        // Reg derives from MarshalByRefObject, so this returns a proxy and the instance methods
        // below run inside the new domain.
        return (Reg)domain.CreateInstanceAndUnwrap(typeof(Reg).Assembly.FullName, typeof(Reg).FullName);
    }

    static RegistryKey Hive(bool machine) => machine ? Registry.LocalMachine : Registry.CurrentUser;

    public bool Exists(bool machine, string key)
    {
        using (RegistryKey k = Hive(machine).OpenSubKey(key))
        {
            // OpenSubKey gives null for an absent key, so null alone means not found.
            return k != null;
        }
    }

    public void Create(bool machine, string key)
    {
        using (RegistryKey k = Hive(machine).CreateSubKey(key))
        {
            k.SetValue("Name", key);
            // Flush writes the change out before the uninstaller, a separate process, reads the
            // registry.
            k.Flush();
        }
    }

    /// <summary>
    /// Passing false means a missing key raises no error, so Dispose can delete every key whether
    /// or not a test made it.
    /// </summary>
    public void Delete(bool machine, string key) => Hive(machine).DeleteSubKeyTree(key, false);
}

/// <summary>
/// The uninstaller run as the setup leaves it: Uninstall.exe with the sample package in a
/// folder of its own, started as its own process (it removes the folder that holds it).
/// </summary>
public class UninstallTests : IDisposable
{
    // The sample product under a company name of its own, so that no key of these tests is one
    // that the setup's tests write from this process.
    const string Entry = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\UninstallSoft SampleApp";
    const string Settings = @"SOFTWARE\UninstallSoft\SampleApp";
    const string Licence = @"SOFTWARE\UninstallSoftLicence\SampleAppKey";
    static readonly string UserDesktop = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "SampleApp.lnk");
    // The folders that the setup and the uninstaller both take from tw.fo.
    static readonly string UserMenu = Path.Combine(tw.fo.Programs(), "UninstallSoft");
    static readonly string Root = tw.fo.SystemRoot();
    static readonly string AllDesktop = Path.Combine(Root, "Users", "Public", "Desktop", "SampleApp.lnk");
    static readonly string AllMenu = Path.Combine(Root, "ProgramData", "Microsoft", "Windows", "Start Menu", "Programs", "UninstallSoft", "SampleApp.lnk");
    /// <summary>
    /// The package goes into this folder, and Dispose deletes its parent, UninstallTests under the
    /// temp path.
    /// </summary>
    readonly string installed = Path.Combine(Path.GetTempPath(), "UninstallTests", "SampleApp");

    public UninstallTests()
    {
        // Clearing first matters because File.Copy below does not overwrite and would throw on an
        // Uninstall.exe left from an earlier run.
        Dispose();
        string product = Path.Combine(Path.GetTempPath(), "UninstallTests", "product.txt");
        Directory.CreateDirectory(Path.GetDirectoryName(product));
        // Replacing SampleSoft with UninstallSoft makes the package's names match the keys and
        // folders above.
        File.WriteAllText(product, File.ReadAllText(Package.SampleProduct).Replace("SampleSoft", "UninstallSoft"));
        PackagingTool.WritePackage(product, installed);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Uninstall.exe"), Path.Combine(installed, "Uninstall.exe"));
        foreach (string shortcut in new[] { UserDesktop, Path.Combine(UserMenu, "SampleApp.lnk"), AllDesktop, AllMenu })
        {
            Directory.CreateDirectory(Path.GetDirectoryName(shortcut));
            File.WriteAllText(shortcut, "shortcut");
        }
        // Licence is created in both hives and Settings only for the user. Each fact adds the
        // Entry key itself.
        Reg.Create(Registry.CurrentUser, Licence);
        Reg.Create(Registry.LocalMachine, Licence);
        Reg.Create(Registry.CurrentUser, Settings);
    }

    public void Dispose()
    {
        foreach (string folder in new[] { Path.GetDirectoryName(installed), UserMenu, Path.GetDirectoryName(AllMenu) })
        {
            // Directory.Delete throws on a missing folder, hence the check.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }
        File.Delete(UserDesktop);
        File.Delete(AllDesktop);
        // Two hives times three keys gives six deletes, and absent keys are tolerated.
        foreach (RegistryKey hive in new[] { Registry.CurrentUser, Registry.LocalMachine })
        {
            foreach (string key in new[] { Entry, Settings, Licence })
            {
                Reg.Delete(hive, key);
            }
        }
    }

    static void RunUninstall(string folder)
    {
        // The path is quoted so that a folder with spaces stays one argument to mono.
        using (Process process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "Uninstall.exe") + "\"") { UseShellExecute = false, WorkingDirectory = folder }))
        {
            // WaitForExit returns false after 60000 ms, which fails the test. The exit code is not
            // checked, only what is left afterwards.
            Assert.True(process.WaitForExit(60000));
        }
    }

    [Fact]
    public void PerUserUninstallRemovesWhatTheSetupLeft()
    {
        // Only the CurrentUser entry exists here. The asserts expect the user-side items to go and
        // the machine-side ones to stay.
        Reg.Create(Registry.CurrentUser, Entry);
        RunUninstall(installed);
        Assert.False(Directory.Exists(installed));
        Assert.False(File.Exists(UserDesktop));
        Assert.False(Directory.Exists(UserMenu));
        Assert.False(Reg.Exists(Registry.CurrentUser, Settings));
        Assert.False(Reg.Exists(Registry.CurrentUser, Licence));
        Assert.False(Reg.Exists(Registry.CurrentUser, Entry));
        // What belongs to an all-users install stays.
        Assert.True(File.Exists(AllDesktop) && File.Exists(AllMenu));
        Assert.True(Reg.Exists(Registry.LocalMachine, Licence));
    }

    [Fact]
    public void AllUsersUninstallRemovesTheSharedShortcutsAndMachineKeys()
    {
        // With the entry under LocalMachine, the user Settings key is still expected to be
        // removed, while the user desktop shortcut and user Licence stay.
        Reg.Create(Registry.LocalMachine, Entry);
        RunUninstall(installed);
        Assert.False(Directory.Exists(installed));
        Assert.False(File.Exists(AllDesktop) || File.Exists(AllMenu));
        Assert.False(Reg.Exists(Registry.LocalMachine, Licence));
        Assert.False(Reg.Exists(Registry.LocalMachine, Entry));
        Assert.False(Reg.Exists(Registry.CurrentUser, Settings));
        Assert.True(File.Exists(UserDesktop));
        Assert.True(Reg.Exists(Registry.CurrentUser, Licence));
    }

    [Fact]
    public void MissingOrMismatchedRsfLeavesNothingToUninstall()
    {
        // In the test host the uninstaller reads its files beside the host, as beside itself.
        string dir = System.Windows.Forms.Application.StartupPath;
        try
        {
            // Matching package files written into the startup folder give Loaded true.
            PackagingTool.WritePackage(Package.SampleProduct, dir);
            Assert.True(new uninstall::TelleNix.Uninstaller(uninstall::tw.num[146], true).Loaded);
            string[] rsf = { "7", "SampleApp", "OtherFolder", "SampleAppKey", "SampleSoftLicence" };
            // Five values padded with eleven empty strings make a sixteen-field descriptor, and
            // with it Loaded turns false.
            PackagingTool.WriteDescriptor(Path.Combine(dir, "prd.rsf"), rsf.Concat(Enumerable.Repeat("", 11)).ToArray());
            Assert.False(new uninstall::TelleNix.Uninstaller(uninstall::tw.num[146], true).Loaded);
            File.Delete(Path.Combine(dir, "prd.rsf"));
            // Without prd.rsf, Loaded is false for both values of the second argument.
            Assert.False(new uninstall::TelleNix.Uninstaller(uninstall::tw.num[146], true).Loaded);
            Assert.False(new uninstall::TelleNix.Uninstaller(uninstall::tw.num[146], false).Loaded);
            // Alone in an empty folder: no descriptor, so tw.pr.h is null as on a fresh start.
            File.Delete(Path.Combine(dir, "prd.vpd"));
            uninstall::tw.pr.h = null;
            Assert.False(new uninstall::TelleNix.Uninstaller(uninstall::tw.num[146], true).Loaded);
            Assert.False(new uninstall::TelleNix.Uninstaller(uninstall::tw.num[146], false).Loaded);
        }
        finally
        {
            // The pattern catches every file starting with prd, whichever of them the steps above
            // left, even when an assert failed partway.
            foreach (string file in Directory.GetFiles(dir, "prd*.*"))
            {
                File.Delete(file);
            }
        }
    }
}
