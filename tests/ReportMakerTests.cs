/*
 * Each test writes the designer's sample report to a temporary file, builds a ReportMaker on it
 * with generated rows, and judges what reaches the rendered pages. It does this by counting dark
 * pixels, or looking for a colour, inside rectangles placed where the sample's layout puts each
 * control. Run passes the preview dialog's rendered pages into the pages list and records message
 * texts. Preview returns a copy of that list, so a second preview in the same test cannot
 * overwrite an earlier result. A few tests check settings, date and address helpers and real
 * printing rather than the preview.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Velvevia;
using Xunit;

/// <summary>
/// Report Maker on the report designer's sample report. Show's preview dialog is answered by a
/// timer that renders the document's pages again through a preview controller, keeps them and
/// closes the dialog; message boxes are answered and recorded.
/// </summary>
public class ReportMakerTests : IDisposable
{
    /// <summary>
    /// One path for every test in the class; xUnit makes a new instance per test, so the
    /// constructor rewrites the file each time, and test parallelization is turned off for the
    /// assembly.
    /// </summary>
    readonly string file = Path.Combine(Path.GetTempPath(), "ReportMakerTests.vrp");
    readonly List<string> messages = new List<string>();
    readonly List<Bitmap> pages = new List<Bitmap>();
    /// <summary>
    /// Zoom of the last preview dialog, checked by PageOverridesReachThePage.
    /// </summary>
    float zoom;

    public ReportMakerTests()
    {
        var controls = ReportDesigner.SampleControls();
        ReportDesigner.Write(file, ReportDesigner.SampleFile(controls), controls);
    }

    public void Dispose() => File.Delete(file);

    /// <summary>
    /// Rows Customer 1 to Customer count, each with its number as Amount text; a count of 0 gives
    /// an empty table that still has both columns.
    /// </summary>
    static DataTable Rows(int count)
    {
        var table = new DataTable();
        table.Columns.Add("Name");
        table.Columns.Add("Amount");
        for (int i = 1; i <= count; i++)
        {
            table.Rows.Add("Customer " + i, i.ToString());
        }
        return table;
    }

    ReportMaker Report(int rows = 5)
    {
        // PrinterName PDF is the printer the last test prints to and whose output folder it
        // watches.
        var report = new ReportMaker(file, true) { PrinterName = "PDF" };
        report.Data(Rows(rows));
        return report;
    }

    /// <summary>Runs show while the dialogs that it opens are answered; a preview's pages
    /// are kept.</summary>
    void Run(Action show)
    {
        Dialogs.Run(show, messages, () => DialogResult.OK, form =>
        {
            if (form is PrintPreviewDialog preview)
            {
                zoom = (float)preview.PrintPreviewControl.Zoom;
                // Twice: the first pass counts the pages, so that the second shows PageCount.
                for (int pass = 0; pass < 2; pass++)
                {
                    var controller = new PreviewPrintController();
                    preview.Document.PrintController = controller;
                    preview.Document.Print();
                    // Cleared on each pass, so only the second rendering's pages are kept; each
                    // page is copied into a new Bitmap owned by this list.
                    pages.Clear();
                    pages.AddRange(controller.GetPreviewPageInfo().Select(p => new Bitmap(p.Image)));
                }
                // Closing the preview lets the call that opened it return, which ends Run.
                preview.Close();
            }
        });
    }

    List<Bitmap> Preview(ReportMaker report)
    {
        Run(() => report.Show());
        // A copy, because the next Run clears pages.
        return pages.ToList();
    }

    /// <summary>Pixels in r that are not white.</summary>
    static int Ink(Bitmap page, Rectangle r)
    {
        int n = 0;
        for (int x = r.Left; x < r.Right; x++)
        {
            for (int y = r.Top; y < r.Bottom; y++)
            {
                Color c = page.GetPixel(x, y);
                // A pixel counts as ink when R+G+B is under 700, so white (765) and light
                // smoothing edges are left out; a grey of 240,240,240 sums to 720 and is not
                // counted.
                n += c.R + c.G + c.B < 700 ? 1 : 0;
            }
        }
        return n;
    }

    /// <summary>Whether some pixel in r has about the colour c (text is drawn smoothed, so
    /// its colour is looked for with a wider tolerance).</summary>
    static bool Has(Bitmap page, Rectangle r, Color c, int tolerance = 30)
    {
        for (int x = r.Left; x < r.Right; x++)
        {
            for (int y = r.Top; y < r.Bottom; y++)
            {
                Color p = page.GetPixel(x, y);
                // The tolerance applies to the summed difference over the three channels: with the
                // default 30, a pixel off by 9 in each channel sums to 27 and matches, while one
                // off by 10 sums to 30 and does not.
                if (Math.Abs(p.R - c.R) + Math.Abs(p.G - c.G) + Math.Abs(p.B - c.B) < tolerance)
                {
                    return true;
                }
            }
        }
        return false;
    }

    // Where the sample's controls land: one pixel a unit, margins of 40, report header 70, page
    // header 30, rows of 25, page footer 30 at the bottom of an A4 page 1169 high.
    static readonly Rectangle Title = new Rectangle(40, 50, 500, 40);
    static readonly Rectangle Logo = new Rectangle(640, 50, 40, 40);
    /// <summary>
    /// 110 is the top margin 40 plus the report header's 70, where the page header begins.
    /// </summary>
    static readonly Rectangle CaptionName = new Rectangle(40, 110, 300, 25);
    static readonly Rectangle CaptionAmount = new Rectangle(360, 110, 200, 25);
    /// <summary>
    /// Rows begin at 140, after the 30-high page header, and this box starts 2 below that.
    /// </summary>
    static readonly Rectangle FirstRowName = new Rectangle(40, 142, 300, 21);
    /// <summary>
    /// 1099 is the page height 1169 less the bottom margin 40 and the page footer's 30.
    /// </summary>
    static readonly Rectangle PageNumber = new Rectangle(40, 1099, 60, 25);
    static readonly Rectangle PageCount = new Rectangle(110, 1099, 60, 25);
    /// <summary>
    /// The report footer begins after the rows, each 25 high, counted from 140, and the frame sits
    /// 10 into it; with 5 rows that is y 275, which the 280 box in the visibility test looks into.
    /// </summary>
    static Rectangle Frame(int rows) => new Rectangle(45, 140 + rows * 25 + 10, 490, 50);

    [Fact]
    public void OpeningReadsTheHeadAndRefusesABadFile()
    {
        // Opening with the path alone reads the file's header fields into head as strings, which
        // are compared with what SampleFile wrote.
        var report = new ReportMaker(file);
        Assert.True(report.isLoadOK);
        Assert.Equal(new[] { "2.0", "13", "0", "2", "3", "2", "3", "3", "False", "6", "en", "False", "0", "2026/12/13", "Sample report" }, report.head);

        File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
        // A three-byte file is refused with a message box, which Run answers; head is left null.
        Run(() => report = new ReportMaker(file));
        Assert.False(report.isLoadOK);
        Assert.Null(report.head);
        Assert.StartsWith("تنسيق الملف غير متوافق مع ملفات الطباعة", messages.Single());
        Assert.False(new ReportMaker(file + ".missing", true).isLoadOK);
        // Show on a report that failed to load shows the same message again and opens no preview,
        // so pages stays empty.
        Run(() => report.Show());
        Assert.Equal("تنسيق الملف غير متوافق مع ملفات الطباعة", messages.Last());
        Assert.Empty(pages);
    }

    [Fact]
    public void GetInfoReadsControlStylesFromTheFile()
    {
        // Names match without regard to case ("title" finds Title), and a name with no control
        // gives a struct whose Name is null.
        ReportMaker.StyleUser_struct[] styles = Report().getInfo(new[] { "title", "Logo", "Amount", "Rule", "Nothing" });
        Assert.Equal(("Title", ReportMaker.ControlType.Text, "Sample report", 10, 16f), (styles[0].Name, styles[0].Type, styles[0].Text2, styles[0].Top, styles[0].FontSize));
        Assert.Equal(ReportMaker.ControlType.Image, styles[1].Type);
        Assert.Equal(40, styles[1].Image2.Width);
        Assert.Equal(("Amount", 320), (styles[2].Field, styles[2].Left));
        Assert.Equal((ReportMaker.ControlType.Line, 2, 700), (styles[3].Type, styles[3].LineWidth, styles[3].Width));
        Assert.Null(styles[4].Name);
    }

    [Fact]
    public void PreviewDrawsEveryBandAndFlowsRowsOverPagesWithPageNumbers()
    {
        // 60 rows need two pages: page 1 has 1169 - 80 margins - 70 - 30 - 30 = 959 units for
        // rows, and 959 / 25 gives 38 whole rows.
        List<Bitmap> p = Preview(Report(60));
        Assert.Equal(2, p.Count);
        Assert.True(Ink(p[0], Title) > 0 && Has(p[0], Logo, Color.SteelBlue));
        // The 3-high strip at 136 is the rule line; more than 600 dark pixels means it spans most
        // of its width of 700.
        Assert.True(Ink(p[0], CaptionName) > 0 && Ink(p[0], new Rectangle(40, 136, 700, 3)) > 600);
        Assert.True(Ink(p[0], FirstRowName) > 0);
        // The report header is drawn once: page 2 starts with the page header and the rows.
        Assert.False(Has(p[1], Logo, Color.SteelBlue));
        // On page 2 the page header starts at the top margin 40, and the first row at 72 = 40 + 30
        // + 2.
        Assert.True(Ink(p[1], new Rectangle(40, 40, 300, 25)) > 0 && Ink(p[1], new Rectangle(40, 72, 300, 21)) > 0);
        // 38 rows fit on page 1; the report footer follows the other 22 on page 2.
        Assert.True(Has(p[1], new Rectangle(45, 40 + 30 + 22 * 25 + 10, 490, 50), Color.LightYellow));
        Assert.True(Has(p[1], new Rectangle(610, 40 + 30 + 22 * 25 + 20, 80, 40), Color.MistyRose));
        // Page numbers 1 and 2, and a page count of 2 on both pages.
        Assert.NotEqual(Pixels(p[0], PageNumber), Pixels(p[1], PageNumber));
        Assert.Equal(Pixels(p[1], PageNumber), Pixels(p[0], PageCount));
        Assert.Equal(Pixels(p[1], PageNumber), Pixels(p[1], PageCount));

        // Roll paper: the page is as long as every row and band together.
        var controls = ReportDesigner.SampleControls();
        cStructure.FileCode_struct roll = ReportDesigner.SampleFile(controls);
        roll.Paper = (short)cStructure.ReportPaper.RollPaper;
        ReportDesigner.Write(file, roll, controls);
        p = Preview(Report(60));
        // The expected height is summed from the rows and the sample's band heights, so the page
        // grows with the row count instead of breaking.
        Assert.Equal(60 * 25 + 70 + 80 + 30 + 30 + 25, p[0].Height);
        // The 60th row, at 142 + 59 × 25 = 1617, lies past an A4 page's 1169 and is still on the
        // one page.
        Assert.True(Ink(p[0], new Rectangle(40, 142 + 59 * 25, 300, 21)) > 0);
    }

    static string Pixels(Bitmap page, Rectangle r)
    {
        var s = new System.Text.StringBuilder();
        for (int y = r.Top; y < r.Bottom; y++)
        {
            for (int x = r.Left; x < r.Right; x++)
            {
                // Only the red channel is thresholded, at 128, row by row, so two boxes compare
                // equal only where their dark shapes match pixel for pixel.
                s.Append(page.GetPixel(x, y).R < 128 ? '#' : '.');
            }
        }
        return s.ToString();
    }

    [Fact]
    public void TextAndFontOverridesReachThePage()
    {
        // A plain preview of the same data gives the baseline ink that the overridden preview is
        // compared with.
        List<Bitmap> plain = Preview(Report());
        int captionInk = Ink(plain[0], CaptionName);
        var report = Report();
        // An empty text blanks the Title, which the zero-ink assertion below checks.
        report.AddText("Title", "");
        report.AddFontSize("CaptionName", 20);
        report.AddFontMeasure("CaptionAmount", new Font("Arial", 10), true, Color.Red.ToArgb());
        report.AddFontMeasure("Amount", new Font("Arial", 14, FontStyle.Bold));
        report.AddText("FooterText", "Closing words of the report", 14f);
        report.AddText("Date", "", 14f, (short)FontStyle.Bold);
        report.AddStyleFont(new[] { new ReportMaker.StyleUser_struct { Name = "Name", Type = ReportMaker.ControlType.FieldText, FontName = "Arial", FontSize = 10, ForeColor = Color.Blue.ToArgb(), TextAlign = 64, Visible = true } }, true, true);
        report.AddStyleFontText(new[] { new ReportMaker.StyleUser_struct { Name = "CaptionAmount", Type = ReportMaker.ControlType.Text, Text2 = "Total", FontName = "Arial", FontSize = 10, ForeColor = Color.Green.ToArgb(), TextAlign = 16, Visible = true } }, true, false);
        List<Bitmap> p = Preview(report);
        Assert.Empty(messages);
        Assert.Equal(0, Ink(p[0], Title));
        // Font size 20 must give half as much ink again as the plain caption; captionInk * 3 / 2
        // uses integer division, so 101 plain pixels need more than 151.
        Assert.True(Ink(p[0], CaptionName) > captionInk * 3 / 2);
        // AddStyleFontText after AddFontMeasure on the same control: its colour wins.
        Assert.True(Has(p[0], CaptionAmount, Color.Green, 100) && !Has(p[0], CaptionAmount, Color.Red, 100));
        // This box and the one at 540,1099 are where the test expects FooterText and Date, both
        // raised to 14 points, to be drawn.
        Assert.True(Ink(p[0], new Rectangle(50, 300, 400, 30)) > Ink(plain[0], new Rectangle(50, 300, 400, 30)) * 3 / 2);
        Assert.True(Ink(p[0], new Rectangle(540, 1099, 200, 25)) > Ink(plain[0], new Rectangle(540, 1099, 200, 25)) * 3 / 2);
        // The Amount field keeps its colour at the new size.
        Assert.True(Ink(p[0], new Rectangle(360, 142, 200, 21)) > Ink(plain[0], new Rectangle(360, 142, 200, 21)) * 3 / 2);
        // The Name field is now blue and right-aligned.
        Assert.True(Has(p[0], new Rectangle(240, 142, 100, 21), Color.Blue, 100) && Ink(p[0], new Rectangle(40, 142, 100, 21)) == 0);
    }

    [Fact]
    public void VisibilityImageAndStyleOverridesReachThePage()
    {
        var report = Report();
        report.AddHide(new[] { "CaptionName" });
        var red = new Bitmap(10, 10);
        Graphics.FromImage(red).Clear(Color.Red);
        report.AddImage("Logo", red);
        // Read, change and apply: getInfo's flags apply every value, so the changed one takes.
        ReportMaker.StyleUser_struct rule = report.getInfo(new[] { "Rule" })[0];
        rule.Left = 100;
        rule.Visible = true;
        report.AddStyle(new[] { rule });
        // Width 300 narrows the frame: its fill shows from 45 to about 335 and not from 360 on.
        report.AddRectangleEllipse(new ReportMaker.StyleUser_struct { Name = "Frame", BackColor1_11 = Color.LightGreen.ToArgb(), Width = 300 }, true, false, true, true);
        List<Bitmap> p = Preview(report);
        Assert.Empty(messages);
        Assert.Equal(0, Ink(p[0], CaptionName));
        Assert.True(Has(p[0], Logo, Color.Red) && !Has(p[0], Logo, Color.SteelBlue));
        // With Left moved to 100, the strip from 40 to 130 at the rule's height has no ink, and
        // ink appears by 150.
        Assert.Equal(0, Ink(p[0], new Rectangle(40, 136, 90, 3)));
        Assert.True(Ink(p[0], new Rectangle(150, 136, 500, 3)) > 0);
        Assert.True(Has(p[0], new Rectangle(45, 280, 290, 50), Color.LightGreen));
        Assert.False(Has(p[0], new Rectangle(360, 280, 150, 50), Color.LightGreen));
    }

    [Fact]
    public void PageOverridesReachThePage()
    {
        var report = Report();
        // The assertions below show left and top margins of 140 and a bottom margin of 40.
        report.AddMargin(new[] { 140, 40, 140, 40 });
        report.ReportHeaderHeight_Change = 170;
        report.ReportDetailHeight_Change = 50;
        report.PageFooterHeight_Change = 100;
        report.Zoom = 0.5f;
        List<Bitmap> p = Preview(report);
        Assert.Equal(0.5f, zoom);
        Assert.True(Ink(p[0], new Rectangle(140, 150, 300, 40)) > 0 && Ink(p[0], Title) == 0);
        // Page header after the taller report header, rows 50 apart, page footer 100 high.
        Assert.True(Ink(p[0], new Rectangle(140, 310, 300, 25)) > 0);
        Assert.True(Ink(p[0], new Rectangle(140, 342 + 50, 300, 21)) > 0 && Ink(p[0], new Rectangle(140, 342 + 25, 300, 21)) == 0);
        // Page footer top: 1169 - 40 - 100 = 1029.
        Assert.True(Ink(p[0], new Rectangle(140, 1029, 60, 25)) > 0);

        report = Report();
        report.Landscape = true;
        report.AddRightToLeft(1);
        p = Preview(report);
        // The page is laid out across: 827 high, so the page footer sits at 827 - 30 - 40.
        Assert.True(Ink(p[0], new Rectangle(40, 757, 60, 25)) > 0 && Ink(p[0], PageNumber) == 0);
        // Right to left, the left-aligned title ends at the right of its box.
        Assert.True(Ink(p[0], new Rectangle(340, 50, 200, 40)) > 0 && Ink(p[0], new Rectangle(40, 50, 150, 40)) == 0);
    }

    [Fact]
    public void AnUnwrittenSettingReadsEmpty()
    {
        try
        {
            // ChangePrint is written and read back; AddTableToPrint was never written and must
            // come back as an empty string rather than null.
            cGet.Reg(true, "ChangePrint", "1");
            Assert.Equal("1", cGet.Reg(false, "ChangePrint", null));
            Assert.Equal("", cGet.Reg(false, "AddTableToPrint", null));
        }
        finally
        {
            // Removes the settings key so later runs start without ChangePrint; false means no
            // error when it is already gone.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\Velvevia\\Report Maker 2.0", false);
        }
    }

    [Fact]
    public void DayCountCrossesYearsAndAnAddressHasFourParts()
    {
        Assert.Equal(60, cVelveviaCode.Calderix_DaysBetween2Date(2020, 12, 1, 0, 0, 0, 2021, 2, 1, 0, 0, 0, true));
        // An address with three dot-separated parts is refused, and one with four is accepted.
        Assert.False(cVelveviaCode.Calderix_IP_Check("192.168.1"));
        Assert.True(cVelveviaCode.Calderix_IP_Check("192.168.1.0"));
    }

    [Fact]
    public void NullDataRefusesToShow()
    {
        var report = Report();
        // Data(null) marks the report as not loaded, so Show refuses it with a message box and
        // opens no preview.
        report.Data(null);
        Assert.False(report.isLoadOK);
        Run(() => report.Show());
        Assert.Equal(new[] { "تنسيق قاعدة البيانات غير صحيح" }, messages);
        Assert.Empty(pages);
    }

    [Fact]
    public void PrintingGoesToThePrinterUnlessDenied()
    {
        // The file count is taken beforehand, so a file from an earlier run cannot satisfy the
        // check.
        string output = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
        int before = Directory.Exists(output) ? Directory.GetFiles(output).Length : 0;
        var report = Report(60);
        report.IsPrintDenied = true;
        Run(() => report.Show(true));
        Assert.Equal(new[] { "لا تملك صلاحية لتنفيذ هذا الأمر" }, messages);
        // With IsPrintDenied set, the message is shown and IsPrint stays false.
        Assert.False(report.IsPrint);

        report = Report(60);
        Run(() => report.Show(true));
        Assert.True(report.IsPrint);
        DateTime end = DateTime.Now.AddSeconds(30);
        // Output can appear after Show returns, so the test polls every 200 ms, for up to 30
        // seconds, until the folder gains a file.
        while ((!Directory.Exists(output) || Directory.GetFiles(output).Length == before) && DateTime.Now < end)
        {
            System.Threading.Thread.Sleep(200);
        }
        Assert.Equal(before + 1, Directory.GetFiles(output).Length);
    }
}
