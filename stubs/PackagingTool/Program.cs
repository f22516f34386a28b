// Stand-in for the vendor's packaging tool, which is not here. From a plain-text file of field
// values (sample-product.txt) it writes, in the setup's own formats, the long product descriptor,
// the RSF file and an image pack into Velvevia\ beside VelteNo.exe, and the Company folder that
// the setup copies: the same three files, Uninstall.exe and a stand-in for the product's program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

public static class PackagingTool
{
    /// <summary>PackagingTool.exe product.txt setupFolder [Uninstall.exe]</summary>
    public static void Main(string[] args)
    {
        string setup = Path.Combine(args[1], "Velvevia");
        string[] v = WritePackage(args[0], setup);
        string company = Path.Combine(args[1], v[6]);
        new Velvevia.cVelvevia.CopyDir().Copy(setup, company, true);
        File.WriteAllText(Path.Combine(company, v[1] + ".exe"), "Stand-in for the program of " + v[4] + " " + v[201] + "\n");
        if (args.Length > 2)
        {
            File.Copy(args[2], Path.Combine(company, "Uninstall.exe"), true);
        }
        Console.WriteLine("package for " + v[4] + " " + v[201] + " written to " + args[1]);
    }

    /// <summary>Writes the long descriptor, the RSF file (h[0]) and the image pack (h[1]) of
    /// the product file into folder; returns the descriptor's fields.</summary>
    public static string[] WritePackage(string productFile, string folder)
    {
        var fields = ReadFields(productFile);
        string[] v = Fields(fields, "", tw.num[144]);
        Directory.CreateDirectory(folder);
        WriteDescriptor(Path.Combine(folder, tw.com.Substring(9, 3) + tw.com.Substring(24, 4)), v);
        WriteDescriptor(Path.Combine(folder, v[61]), Fields(fields, "rsf.", tw.num[145]));
        WriteImagePack(Path.Combine(folder, v[62]), int.Parse(v[0]), v[4]);
        return v;
    }

    static Dictionary<string, string> ReadFields(string path)
    {
        var fields = new Dictionary<string, string>();
        foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
        {
            int eq = line.IndexOf('=');
            if (!line.StartsWith("#") && eq > 0)
            {
                fields[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }
        return fields;
    }

    /// <summary>count fields named prefix + index, "" where the file gives none; the last one
    /// is left for the check field.</summary>
    static string[] Fields(Dictionary<string, string> fields, string prefix, int count)
    {
        string[] v = new string[count - 1];
        for (int i = 0; i < v.Length; i++)
        {
            v[i] = fields.TryGetValue(prefix + i, out string value) ? value : "";
        }
        return v;
    }

    /// <summary>
    /// Writes fields as cCS.print reads them: three hex digits of body length, then a body of
    /// two hex digits per field length, the fields, and the decimal sum of their lengths as the
    /// last field; encoded through cFa as cCS.t writes, after the header bytes of tw.num.
    /// </summary>
    public static void WriteDescriptor(string path, string[] fields)
    {
        var lengths = new StringBuilder();
        var values = new StringBuilder();
        var all = new List<string>(fields) { fields.Sum(field => field.Length).ToString() };
        foreach (string field in all)
        {
            lengths.Append(field.Length.ToString("X2"));
            values.Append(field);
        }
        string body = lengths.ToString() + values;
        char[] text = (body.Length.ToString("X3") + body).ToCharArray();
        char[] coded = new Velvevia.cFa("kamal", text.Length.ToString(), tw.num[135].ToString(), tw.num[152].ToString(), "false", null, text, null).rc;
        using (var writer = new BinaryWriter(File.Create(path)))
        {
            writer.Write(Header());
            writer.Write(coded);
        }
    }

    static byte[] Header()
    {
        byte[] header = new byte[tw.num[146]];
        for (int i = 0; i < header.Length; i++)
        {
            header[i] = (byte)tw.num[i];
        }
        return header;
    }

    /// <summary>
    /// Image pack as cCS.ReadImagePack and getImage read it: header bytes, ImageMain_Structure, a
    /// table of 100 Image_Structure slots, then the images back to back. Blank placeholder images.
    /// </summary>
    public static void WriteImagePack(string path, int productId, string productName)
    {
        var images = new List<byte[]>();
        var names = new[] { "SetupIcon", "SetupSplash" };
        foreach (string name in names)
        {
            using (var bitmap = new Bitmap(32, 32))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                images.Add(stream.ToArray());
            }
        }
        using (var writer = new BinaryWriter(File.Create(path)))
        {
            writer.Write(Header());
            writer.Write(Records.ToBytes(new tw.ImageMain_Structure { Name = "RPL", Version = 1, ProductID = productId, ProductName = productName, CreateDate = 20261213, fileCount = names.Length }));
            for (int i = 0; i < 100; i++)
            {
                writer.Write(Records.ToBytes(i < names.Length ? new tw.Image_Structure { Name = names[i], Type = "png", Length = images[i].Length } : new tw.Image_Structure { Name = "", Type = "" }));
            }
            images.ForEach(writer.Write);
        }
    }
}
