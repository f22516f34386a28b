/*
 * Tests how Installer loads a descriptor written by the packaging tool into the static tw.pr
 * fields. It covers the long layout (constructor argument true) and the short one (false), and how
 * a missing, altered or miscounted descriptor is refused. Package lays the sample package out in a
 * folder beside the test host and removes files matching prd*.*. Test parallelization is turned
 * off for the whole assembly, because these tests share that folder and tw's static state.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Velvevia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Lays out the packaging tool's sample package in Velvevia beside the test host, where cCS reads
/// it (in the test host, Mono's Application.ProductName is that of the calling assembly, VelteNo);
/// Dispose removes it.
/// </summary>
public class Package : System.IDisposable
{
    public static string Dir => Path.Combine(Application.StartupPath, "Velvevia");
    public static string Descriptor => Path.Combine(Dir, "prd.vpd");
    public static string SampleProduct => Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "sample-product.txt");

    public static string[] Write()
    {
        // Clears earlier prd files first, so a descriptor left by another test cannot be loaded.
        new Package().Dispose();
        // Returns the descriptor's field values, which the short-layout test reuses.
        return PackagingTool.WritePackage(SampleProduct, Dir);
    }

    public void Dispose()
    {
        // CreateDirectory makes sure the folder exists before it is listed, so Dispose also works
        // on a fresh host.
        foreach (string file in Directory.GetFiles(Directory.CreateDirectory(Dir).FullName, "prd*.*"))
        {
            File.Delete(file);
        }
    }
}

public class SetupPackageTests : Package
{
    [Fact]
    public void LoadsTheSamplePackageThroughTheLongLayout()
    {
        Package.Write();
        var setup = new Installer(true);
        Assert.True(setup.Loaded);
        Assert.True(tw.pr.LK);
        Assert.Equal(7, tw.pr.PID);
        Assert.Equal(new[] { "SampleApp", "SampleApp", "SampleApp", "برنامج العينة", "SampleSoft", "1.0.0", "2048", "SampleSoft" },
            new[] { tw.pr.PN, tw.pr.PFolder, tw.pr.NameEN, tw.pr.NameAR, tw.pr.Company, tw.pr.Ver, tw.pr.Size, tw.pr.SMenu });
        Assert.Equal(new[] { "prd.rsf", "prd.rpl" }, tw.pr.h);
        Assert.Equal("prd.rsf", tw.pr.RSF);
        Assert.Equal(new[] { "e0" }, tw.pr.e);
        // The RSF file matched, so the registry key parts come from it.
        Assert.Equal("SampleAppKey", tw.pr.RSC);
        Assert.Equal("SampleSoftLicence", tw.pr.RSCP);
    }

    [Fact]
    public void ShortLayoutLoadsWhenItIsTheOneThere()
    {
        string[] v = Package.Write();
        File.Delete(Package.Descriptor);
        // Builds the short layout, tw.num[143] - 1 fields long, from the long one's values. The
        // first seven fields carry over, fields 31 and 32 take long fields 62 and 63, fields 101
        // and 102 set size and version, and the rest stay empty.
        string[] s = Enumerable.Repeat("", tw.num[143] - 1).ToArray();
        for (int i = 0; i < 7; i++)
        {
            s[i] = v[i];
        }
        s[30] = "2";
        s[31] = v[61];
        s[32] = v[62];
        s[100] = "2048";
        s[101] = "2.0";
        PackagingTool.WriteDescriptor(Path.Combine(Package.Dir, "prdx.vpd"), s);
        // With only prdx.vpd present, the long-layout load fails and the short one succeeds,
        // leaving LK false.
        Assert.False(new Installer(true).Loaded);
        Assert.True(new Installer(false).Loaded);
        Assert.False(tw.pr.LK);
        Assert.Equal("2.0", tw.pr.Ver);
        Assert.Empty(tw.pr.f);
    }

    [Fact]
    public void MissingDescriptorLoadsNothing()
    {
        Package.Write();
        File.Delete(Package.Descriptor);
        Assert.False(new Installer(true).Loaded);
        Assert.False(new Installer(false).Loaded);
    }

    [Fact]
    public void WrongHeaderIsRefused()
    {
        Package.Write();
        byte[] bytes = File.ReadAllBytes(Package.Descriptor);
        // Flipping the first byte breaks the header, so the load fails.
        bytes[0] ^= 0xFF;
        File.WriteAllBytes(Package.Descriptor, bytes);
        Assert.False(new Installer(true).Loaded);
    }

    [Fact]
    public void WrongFieldCountOrCheckFieldIsRefused()
    {
        string[] v = Package.Write();
        // One field fewer breaks the count; the package is then rewritten before cCS.print is
        // called on the sample.
        PackagingTool.WriteDescriptor(Package.Descriptor, v.Take(v.Length - 1).ToArray());
        Assert.False(new Installer(true).Loaded);
        Package.Write();
        // Read with one field less, the last field read is not the check sum of the others.
        Assert.NotNull(cCS.print("prd.vpd", tw.num[151], tw.num[136], tw.num[155], tw.num[144]));
        Assert.Null(cCS.print("prd.vpd", tw.num[151], tw.num[136], tw.num[155], tw.num[144] - 1));
    }
}
