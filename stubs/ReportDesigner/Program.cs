// Stand-in for the report designer, which is not here: writes report files in the format that
// Velvevia.ReportFile reads (the begin record, FileCode_struct, the FileControl_struct index, then
// each control's record with its text or picture bytes), and the sample report of the example
// and the tests.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

static class ReportDesigner
{
    /// <summary>One control: its kind, band and record; Text or Picture for a Text_struct or
    /// Image_struct record.</summary>
    public class Control
    {
        public cStructure.ControlType Type;
        public cStructure.ReportPartition Section;
        public object Record;
        public string Text = "";
        public byte[] Picture = new byte[0];
    }

    /// <summary>ReportDesigner.exe report-file: writes the sample report there.</summary>
    public static void Main(string[] args)
    {
        var controls = SampleControls();
        Write(args[0], SampleFile(controls), controls);
        System.Console.WriteLine("sample report written to " + args[0]);
    }

    public static void Write(string path, cStructure.FileCode_struct file, List<Control> controls)
    {
        var s = new cStructure();
        int fileControlSize = Marshal.SizeOf(typeof(cStructure.FileControl_struct));
        int offset = Velvevia.ReportFile.NameLength + 2 + Marshal.SizeOf(file) + controls.Count * fileControlSize;
        var index = new List<byte>();
        var records = new List<byte>();
        for (int i = 0; i < controls.Count; i++)
        {
            object record = controls[i].Record;
            int size = Marshal.SizeOf(record);
            byte[] extra = record is cStructure.Text_struct ? Encoding.UTF8.GetBytes(controls[i].Text) : controls[i].Picture;
            record.GetType().GetField("RecordNumber")?.SetValue(record, offset + size);
            record.GetType().GetField("RecordLength")?.SetValue(record, extra.Length);
            index.AddRange(Records.ToBytes(new cStructure.FileControl_struct { ControlIndex = (short)i, Section = (short)controls[i].Section, Type = (short)controls[i].Type, RecordNumber = offset, RecordLength = size }));
            records.AddRange(Records.ToBytes(record));
            records.AddRange(extra);
            offset += size + extra.Length;
        }
        using (var writer = new BinaryWriter(File.Create(path)))
        {
            writer.Write(s.StringToCharArray(Velvevia.ReportFile.Name, Velvevia.ReportFile.NameLength).Select(c => (byte)c).ToArray());
            writer.Write((byte)2);
            writer.Write((byte)0);
            writer.Write(Records.ToBytes(file));
            writer.Write(index.ToArray());
            writer.Write(records.ToArray());
        }
    }

    /// <summary>A4 portrait, 40 margins, the band heights of the sample and its control counts.</summary>
    public static cStructure.FileCode_struct SampleFile(List<Control> controls)
    {
        short Count(cStructure.ReportPartition p) => (short)controls.Count(c => c.Section == p);
        return new cStructure.FileCode_struct
        {
            ReportBackColor = Color.White.ToArgb(),
            MarginTop = 40, MarginBottom = 40, MarginLeft = 40, MarginRight = 40,
            HeightReportHeader = 70, HeightPageHeader = 30, HeightDetail = 25, HeightReportFooter = 80, HeightPageFooter = 30,
            Paper = (short)cStructure.ReportPaper.A4Paper,
            ControlCount = (short)controls.Count,
            CountReportBack = Count(cStructure.ReportPartition.ReportBack),
            CountReportHeader = Count(cStructure.ReportPartition.ReportHeader),
            CountPageHeader = Count(cStructure.ReportPartition.PageHeader),
            CountDetail = Count(cStructure.ReportPartition.Detail),
            CountPageFooter = Count(cStructure.ReportPartition.PageFooter),
            CountReportFooter = Count(cStructure.ReportPartition.ReportFooter),
            ForeColor = Color.Black.ToArgb(), FontSize = 10, FontName = "Arial",
            Language = "en", Title = "Sample report", DateUpdate = 20261213,
        };
    }

    static Control Text(cStructure.ReportPartition section, cStructure.ControlType type, string name, string text, int left, int top, int width, int height, short fontSize = 10)
    {
        return new Control
        {
            Type = type, Section = section, Text = text,
            Record = new cStructure.Text_struct { Name = name, Left = (short)left, Top = (short)top, Width = (short)width, Height = (short)height, FontName = "Arial", FontSize = fontSize, ForeColor = Color.Black.ToArgb(), TextAlign = 16, RightToLeft = 2, Visible = true },
        };
    }

    static Control Field(string field, int left, int width)
    {
        return new Control
        {
            Type = cStructure.ControlType.FieldText, Section = cStructure.ReportPartition.Detail,
            Record = new cStructure.FieldText_struct { Name = field, Field = field, Left = (short)left, Top = 2, Width = (short)width, Height = 21, FontName = "Arial", FontSize = 10, ForeColor = Color.Black.ToArgb(), TextAlign = 16, RightToLeft = 2, Visible = true },
        };
    }

    /// <summary>Report header title and logo; page header captions and rule; Name and Amount
    /// fields; report footer frame, stamp and text; page footer Page, PageCount and Date.</summary>
    public static List<Control> SampleControls()
    {
        byte[] logo;
        using (var bitmap = new Bitmap(40, 40))
        using (var stream = new MemoryStream())
        {
            Graphics.FromImage(bitmap).Clear(Color.SteelBlue);
            bitmap.Save(stream, ImageFormat.Png);
            logo = stream.ToArray();
        }
        var r = cStructure.ReportPartition.ReportHeader;
        var p = cStructure.ReportPartition.PageHeader;
        var f = cStructure.ReportPartition.ReportFooter;
        var pf = cStructure.ReportPartition.PageFooter;
        return new List<Control>
        {
            Text(r, cStructure.ControlType.Text, "Title", "Sample report", 0, 10, 500, 40, 16),
            new Control { Type = cStructure.ControlType.Image, Section = r, Picture = logo,
                Record = new cStructure.Image_struct { Name = "Logo", Left = 600, Top = 10, Width = 40, Height = 40, ImageType = "png", ImageSizeMode = (short)cStructure.PictureSizeMode.StretchImage, Visible = true } },
            Text(p, cStructure.ControlType.Text, "CaptionName", "Name", 0, 0, 300, 25),
            Text(p, cStructure.ControlType.Text, "CaptionAmount", "Amount", 320, 0, 200, 25),
            new Control { Type = cStructure.ControlType.Line, Section = p,
                Record = new cStructure.Line_struct { Name = "Rule", Left = 0, Top = 27, Width = 700, Height = 27, LineWidth = 2, ForeColor = Color.Black.ToArgb(), Visible = true } },
            Field("Name", 0, 300),
            Field("Amount", 320, 200),
            new Control { Type = cStructure.ControlType.Rectangle, Section = f,
                Record = new cStructure.Rectangle_struct { Name = "Frame", Left = 0, Top = 5, Width = 500, Height = 60, BorderWidth = 2, BorderColor = Color.Black.ToArgb(), BackColor1 = Color.LightYellow.ToArgb(), Visible = true } },
            new Control { Type = cStructure.ControlType.Rectangle, Section = f,
                Record = new cStructure.Rectangle_struct { Name = "Stamp", Left = 560, Top = 5, Width = 100, Height = 60, BorderWidth = 2, BorderColor = Color.DarkRed.ToArgb(), BackColor1 = Color.MistyRose.ToArgb(), EllipseEnable = true, Visible = true } },
            Text(f, cStructure.ControlType.Text, "FooterText", "End of report", 10, 20, 400, 30),
            Text(pf, cStructure.ControlType.PageTools, "Page", "", 0, 0, 60, 25),
            Text(pf, cStructure.ControlType.PageTools, "PageCount", "", 70, 0, 60, 25),
            Text(pf, cStructure.ControlType.PageTools, "Date", "", 500, 0, 200, 25),
        };
    }
}
