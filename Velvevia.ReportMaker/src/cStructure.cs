/*
 * Defines the report layout model: enums for paper kinds, control kinds, report sections and
 * picture size modes, plus structs for page-level settings and for each kind of control. Most
 * geometry, style and chart settings are stored as plain integers and decoded by the mapping
 * methods at the end into WinForms and GDI+ enums. The helper methods convert strings to and from
 * null-padded char arrays, build shadow parameters, size and render images for a chosen size mode,
 * and draw a simple two-bar chart. The nested myDate fields are static, so every user of the class
 * shares one set of date and time strings.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
internal class cStructure
{
    /// <summary>
    /// All fields are static, so there is one shared copy for the whole process. Nothing here
    /// assigns them, so they hold null or 0 until other code sets them.
    /// </summary>
    public class myDate
    {
        public static int DateYear;
        public static string Date;
        public static string DateH;
        public static string DateG;
        public static string TimeShort;
        public static string TimeLong;
        public static string TimeLong24;
        public static string DateU;
        public static string TimeU;
    }

    public const string MessageBoxTitle = "Velvevia ReportMaker 2.0";

    public const int MaxControl = 512;

    /// <summary>
    /// Each member has an explicit value, so a stored integer maps to the same paper kind even if
    /// members are reordered or inserted.
    /// </summary>
    public enum ReportPaper
    {
        Custom = 0, //تنظیم دلخواه
        RollPaper = 1, //کاغذ رول
        A0Paper = 2, //كاغذ با اندازه A0
        A1Paper = 3, //كاغذ با اندازه A1
        A2Paper = 4, //كاغذ با اندازه A2
        A3Paper = 5, //كاغذ با اندازه A3
        A4Paper = 6, //كاغذ با اندازه A4
        A5Paper = 7, //كاغذ با اندازه A5
        A6Paper = 8, //كاغذ با اندازه A6
        A7Paper = 9, //كاغذ با اندازه A7
        A8Paper = 10, //كاغذ با اندازه A8
        A9Paper = 11, //كاغذ با اندازه A9
        A10Paper = 12, //كاغذ با اندازه 10 A
        B0Paper = 13, //كاغذ با اندازه B0
        B1Paper = 14, //كاغذ با اندازه B1
        B2Paper = 15, //كاغذ با اندازه B2
        B3Paper = 16, //كاغذ با اندازه B3
        B4Paper = 17, //كاغذ با اندازه B4
        B5Paper = 18, //كاغذ با اندازه B5
        B6Paper = 19, //كاغذ با اندازه B6
        C4Paper = 20, //كاغذ با اندازه C4
        C5Paper = 21, //كاغذ با اندازه C5
        C6Paper = 22, //كاغذ با اندازه C6
        C7Paper = 23, //كاغذ با اندازه C7
        DlPaper = 24, //كاغذ با اندازه DL
        Tabloid_432_279mm = 25, //Tabloid, 11 در 17 اينچ
        Letter_216_279mm = 26, //Letter, 8.5 در 11 اينچ
        Legal_216_356mm = 27, //Legal, 8.5 در 14 اينچ

    }

    /// <summary>
    /// Numbering starts at 1, so default(ControlType), which is 0 and is what a zero-initialised
    /// Control_struct.Type holds, matches no named member.
    /// </summary>
    public enum ControlType
    {
        FieldText = 1, //Text
        FieldImage = 2, //Image
        Text = 3, //Text
        Line = 4, //خط
        Rectangle = 5, //مستطیل یا چهار گوش
        Image = 6, //Image
        PageTools = 7, //کنترل های فضای کاربر
        Chart = 8, //نمو دار ستونی
    }

    /// <summary>
    /// Values 0 to 5 match the numbers in the trailing comments on FileCode_struct's section
    /// heights and counts.
    /// </summary>
    public enum ReportPartition
    {
        ReportBack = 0,
        ReportHeader = 1,
        PageHeader = 2,
        Detail = 3,
        PageFooter = 4,
        ReportFooter = 5,
    }

    /// <summary>
    /// Carries a Name and Type plus a "2"-suffixed copy of control properties. Its strings have no
    /// MarshalAs size and it holds an Image reference, so unlike the record structs below it has no
    /// fixed-length string layout.
    /// </summary>
    public struct StyleUser_struct
    {
        public string Name; //STR نام کنترلر
        public ControlType Type; //STR نام کنترلر

        public string StyleChange; //STR

        public bool Visible; //مشخص میکنید که کنترل نمایش داده بشود یا خیر

        public int Left2;
        public int Top2;
        public int Height2;
        public int Width2;

        public int BorderWidth2;
        public int BorderDotted2;
        public int BorderColor2;

        public int BackColorType2; //هیچ / رنگ تک / دو رنگ
        public int BackColorStyle2; //StyleBack
        public int BackColorDarkLight2; //BackColorDarkLight
        public int BackColor1_11;
        public int BackColor2_12;
        public int BackColorReserved2;

        public int Shadow2;
        public int ShadowColor2;



        public string FontName2; //نام فونت
        public float FontSize2; //اندازه فونت
        public int FontStyle2;
        public int ForeColor2;

        public bool TextAutoSize2;
        public int TextAlign2;
        public string Text3;
        public int FormatFlags2;

        public int Rotate2; //چرخش

        public int RightToLeft2; //راس چین نویسی

        public Image Image3;
        public int ImageSizeMode2;

        public string ImageType2;

        public int LineWidth2;
        public int LineArrow2; //فلش خطنما
        public int LineDotted2;

        public bool EllipseEnable2; //اگر فعال باشد چهار گوش بصورت بیضی می شود

        //مخصوص فیلد ها و کنترل کاربر
        public string Field2;

    }

    /// <summary>
    /// Geometry and most style values are shorts, while colours and chart settings are ints. C#
    /// structs default to sequential layout, so adding, removing or reordering fields changes the
    /// marshaled layout and size of this record.
    /// </summary>
    public struct Chart_struct
    {
        public short Left;
        public short Top;
        public short Height;
        public short Width;
        public short BorderWidth;
        public short BorderDotted;
        public int BorderColor;

        public short BackColorType; //هیچ / رنگ تک / دو رنگ
        public short BackColorStyle; //StyleBack
        public short BackColorDarkLight; //BackColorDarkLight
        public int BackColor1;
        public int BackColor2;
        public short BackColorReserved;

        public int Shadow;
        public int ShadowColor;

        public short Rotate;


        public int ForeColor;
        public short FontSize;
        public short FontStyle;
        public short TextAlign;
        public short RightToLeft;
        public short FormatFlags; //نوع جهت متن
        public bool TextAutoSize;

        /// <summary>
        /// ByValTStr marshals the string as an inline buffer of 50 characters rather than a
        /// pointer, so longer values do not fit in full.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string FontName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Name;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Field;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Table;

        /// <summary>
        /// ChartStyle through ChartRowsColorTitle, the three 150-character strings and ChartColor1
        /// to ChartColor10 appear with the same names in Control_struct.
        /// </summary>
        public int ChartStyle;
        public int ChartColorType;
        public int ChartColumnColor;
        public int ChartRowsColor;
        public int ChartRowsColorTitle;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 150)]
        public string ChartColumn;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 150)]
        public string ChartRows;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 150)]
        public string ChartValue;

        public int ChartColor1;
        public int ChartColor2;
        public int ChartColor3;
        public int ChartColor4;
        public int ChartColor5;
        public int ChartColor6;
        public int ChartColor7;
        public int ChartColor8;
        public int ChartColor9;
        public int ChartColor10;

        public bool Visible;
    }

    /// <summary>
    /// Name uses LPStr, so it marshals as a pointer to an ANSI string, unlike the inline ByValTStr
    /// buffers used by the other structs.
    /// </summary>
    public struct begin_struct
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string Name;
        public byte Major;
        public byte Minor;
    }

    /// <summary>
    /// Gathers the fields of the per-type structs into one int-sized record, plus in-memory fields
    /// after the divider. Text has no MarshalAs size and Image is an object reference, so this
    /// struct does not share the fixed-length layout of the per-type structs.
    /// </summary>
    public struct Control_struct
    {
        public int Left; //چپ
        public int Top; //بالا
        public int Height; //ارتفاع
        public int Width; //عرض

        public int BorderWidth; //ضخامت خط
        public int BorderDotted; //خط چین
        public int BorderColor; //رنگ خط

        public int BackColorType; //هیچ / رنگ تک / دو رنگ
        public int BackColorStyle; //StyleBack
        public int BackColorDarkLight; //BackColorDarkLight
        public int BackColor1;
        public int BackColor2;
        public int BackColorReserved;

        public int Shadow;
        public int ShadowColor;

        public int Rotate; //چرخش

        public int ForeColor;
        /// <summary>
        /// A float here, but a short in the per-type structs. Casting a fractional size to short
        /// drops the fraction, so 10.5 becomes 10.
        /// </summary>
        public float FontSize;
        public int FontStyle;
        public bool TextAutoSize;
        public int TextAlign;
        public int RightToLeft;
        public int FormatFlags;
        public string Text;

        public int ImageSizeMode;

        /// <summary>
        /// Only 5 characters wide, as in Image_struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ImageType;

        /// <summary>
        /// Sized 40 here, while Chart_struct, Text_struct, FieldText_struct and FileCode_struct use
        /// 50, so a name that fits there can be cut when marshaled through this field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string FontName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Field;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Table;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Name;

        //Line
        public int LineWidth;
        public int LineArrow;
        public int LineDotted;

        public int ChartStyle;
        public int ChartColorType;
        public int ChartColumnColor;
        public int ChartRowsColor;
        public int ChartRowsColorTitle;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 150)]
        public string ChartColumn;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 150)]
        public string ChartRows;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 150)]
        public string ChartValue;

        public int ChartColor1;
        public int ChartColor2;
        public int ChartColor3;
        public int ChartColor4;
        public int ChartColor5;
        public int ChartColor6;
        public int ChartColor7;
        public int ChartColor8;
        public int ChartColor9;
        public int ChartColor10;

        //غیرجاری در فایل
        /////////////////////////////////////////////////////////

        public int ID; //به ازای هر کنترل که در نخره ساخته می شود بامشخصات زیر
        //که فقط در حافظه است و در فایل ذخیره نمی شود

        public cStructure.ControlType Type;
        /// <summary>
        /// Holds a ReportPartition; casting a stored short gives a named member only for 0 to 5.
        /// </summary>
        public cStructure.ReportPartition Section;

        public bool EllipseEnable;

        public int ControlIndex; //موقعیت کنترل در جدول کنترلر ها
        public Image Image; //تصویر داخل فیلد

        public int RecordNumber;
        public int RecordLength;

        public bool Visible; //مشخص میکنید که کنترل نمایش داده بشود یا خیر

    }

    /// <summary>
    /// Holds page-level settings: back colour, margins, the five section heights, paper and
    /// orientation, sizes, the total and per-section control counts, default style values and the
    /// fixed-length font, language and title strings.
    /// </summary>
    public struct FileCode_struct
    {
        public int ReportBackColor; //رنگ کل صفحه
        public short MarginTop;
        public short MarginBottom;
        public short MarginLeft;
        public short MarginRight;

        /// <summary>
        /// These fields are declared in the order report header, page header, detail, report
        /// footer, page footer, which is not the ReportPartition numbering. With sequential layout,
        /// that order is part of the record, so keep it when editing.
        /// </summary>
        public short HeightReportHeader; //1
        public short HeightPageHeader; //2
        public short HeightDetail; //3
        public short HeightReportFooter; //5
        public short HeightPageFooter; //4

        //کاغذ
        public short Paper; //نوع کاغذ
        public bool Landscape; //جهت قرار گیری کاغذ
        public bool UmAlQuraCalendar;



        public short Width; //عرض
        public short Height; //ارتفاع
        public short MaxWidth;
        public short MaxHeight;

        /// <summary>
        /// Stored as a short, separate from the per-section counts below; nothing here keeps it
        /// equal to their sum.
        /// </summary>
        public short ControlCount; //کل همه کنترل ها 

        public short CountReportHeader; //1) تعداد کنترل در ناحیه هدر گزارش
        public short CountPageHeader; //2) تعداد کنترل در ناحیه هدر صفحه
        public short CountDetail; //3) تعداد کنترل در بدنه گزارش
        public short CountPageFooter; //4) تعداد کنترل در ناحیه فوتر صفحه
        public short CountReportFooter; //5) تعداد کنترل در ناحیه فوتر گزارش
        public short CountReportBack; //موخر گزارش Back

        public short RightToLeft;

        public int Shadow;
        public int ShadowColor;

        public int ForeColor;
        public short FontSize;
        public short FontStyle;

        public short BorderWidth;
        public short BorderDotted;
        public int BorderColor;

        public short BackColorType; //هیچ / رنگ تک / دو رنگ
        public short BackColorStyle; //StyleBack
        public short BackColorDarkLight; //BackColorDarkLight
        public int BackColor1;
        public int BackColor2;
        public short BackColorReserved;

        //Line
        public short LineWidth;
        public short LineArrow;
        public short LineDotted;

        public short TextAlign;

        public int DateUpdate;



        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string FontName;

        /// <summary>
        /// Marshaled as a 4-character inline buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string Language;

        /// <summary>
        /// Inline 150-character buffer; longer titles do not fit in full.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 150)]
        public string Title; //عنوان گزارش

    }

    /// <summary>
    /// Short geometry and style fields for one rectangle, with a 40-character Name. EllipseEnable
    /// comes after Name, so it sits at the end of the sequential layout.
    /// </summary>
    public struct Rectangle_struct
    {
        public short Left;
        public short Top;
        public short Height;
        public short Width;

        public short BorderWidth;
        public short BorderDotted;
        public int BorderColor;

        public short BackColorType; //هیچ / رنگ تک / دو رنگ
        public short BackColorStyle; //StyleBack
        public short BackColorDarkLight; //BackColorDarkLight
        public int BackColor1;
        public int BackColor2;
        public short BackColorReserved;

        public int Shadow;
        public int ShadowColor;

        public short Rotate;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Name;

        //<Add new 2011-9-15>
        public bool EllipseEnable; //اگر فعال باشد چهار گوش بصورت بیضی می شود
        //</Add new 2011-9-15>

        public bool Visible;
    }

    /// <summary>
    /// Records a line by Left, Top, Height and Width, with its own colour, width, arrow and dash
    /// settings. It has no background or border fields.
    /// </summary>
    public struct Line_struct
    {
        public short Left;
        public short Top;
        public short Height;
        public short Width;

        public int ForeColor;

        public short LineWidth;
        public short LineArrow;
        public short LineDotted;

        public int Shadow;
        public int ShadowColor;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Name;

        public bool Visible;
    }

    /// <summary>
    /// Holds style fields for a text control. RecordNumber and RecordLength sit after Name, as in
    /// Image_struct.
    /// </summary>
    public struct Text_struct
    {
        public short Left;
        public short Top;
        public short Height;
        public short Width;
        public short BorderWidth;
        public short BorderDotted;
        public int BorderColor;

        public short BackColorType; //هیچ / رنگ تک / دو رنگ
        public short BackColorStyle; //StyleBack
        public short BackColorDarkLight; //BackColorDarkLight
        public int BackColor1;
        public int BackColor2;
        public short BackColorReserved;

        public int Shadow;
        public int ShadowColor;

        public short Rotate;

        public int ForeColor;
        public short FontSize;
        public short FontStyle;
        public short TextAlign;
        public short RightToLeft;
        public short FormatFlags; //نوع جهت متن
        public bool TextAutoSize;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string FontName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Name;
        public int RecordNumber;
        public int RecordLength;

        //<Add new 2011-9-15>
        public bool EllipseEnable; //اگر فعال باشد چهار گوش بصورت بیضی می شود
        //</Add new 2011-9-15>

        public bool Visible;
    }

    /// <summary>
    /// Like Text_struct but with ImageSizeMode instead of text settings, plus 64-character Field
    /// and Table buffers.
    /// </summary>
    public struct FieldImage_struct
    {
        public short Left;
        public short Top;
        public short Height;
        public short Width;
        public short BorderWidth;
        public short BorderDotted;
        public int BorderColor;

        public short BackColorType; //هیچ / رنگ تک / دو رنگ
        public short BackColorStyle; //StyleBack
        public short BackColorDarkLight; //BackColorDarkLight
        public int BackColor1;
        public int BackColor2;
        public short BackColorReserved;

        public int Shadow;
        public int ShadowColor;

        public short Rotate;

        public short ImageSizeMode;


        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Name;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Field;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Table;

        public bool Visible;
    }
    /// <summary>
    /// Holds the text style fields of Text_struct plus 64-character Field and Table buffers, and
    /// has no RecordNumber or RecordLength.
    /// </summary>
    public struct FieldText_struct
    {
        public short Left;
        public short Top;
        public short Height;
        public short Width; 
        public short BorderWidth;
        public short BorderDotted;
        public int BorderColor;

        public short BackColorType; //هیچ / رنگ تک / دو رنگ
        public short BackColorStyle; //StyleBack
        public short BackColorDarkLight; //BackColorDarkLight
        public int BackColor1;
        public int BackColor2;
        public short BackColorReserved;

        public int Shadow;
        public int ShadowColor;

        public short Rotate;

        public int ForeColor;
        public short FontSize;
        public short FontStyle;
        public short TextAlign;
        public short RightToLeft;
        public short FormatFlags; //نوع جهت متن
        public bool TextAutoSize;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string FontName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Name;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Field;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Table;

        //<Add new 2011-9-15>
        public bool EllipseEnable; //اگر فعال باشد چهار گوش بصورت بیضی می شود
        //</Add new 2011-9-15>

        public bool Visible;
    }

    /// <summary>
    /// Section and Type are shorts. Cast to ReportPartition and ControlType, they give named
    /// members only for 0 to 5 and 1 to 8.
    /// </summary>
    public struct FileControl_struct
    {
        public short ControlIndex;
        public short Section;
        public short Type;
        public int RecordNumber;
        public int RecordLength;
    }

    /// <summary>
    /// Holds an Image reference and an unsized string, so it has no fixed-length layout.
    /// </summary>
    public struct User_Image_Structure
    {
        //کنترل هایی که بصورت کاربر است
        public short Index;
        public Image Image;
        public string Name;
        public short Section;
    }
    
    /// <summary>
    /// ImageType is 5 characters here, and RecordNumber and RecordLength follow Name.
    /// </summary>
    public struct Image_struct
    {
        public short Left;
        public short Top;
        public short Height;
        public short Width;
        public short BorderWidth;
        public short BorderDotted;
        public int BorderColor;

        public short BackColorType;
        public short BackColorStyle;
        public short BackColorDarkLight;
        public int BackColor1;
        public int BackColor2;
        public short BackColorReserved;

        public int Shadow;
        public int ShadowColor;

        public short Rotate;

        public short ImageSizeMode;

        //کنترل قدیمی
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ImageType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Name;
        public int RecordNumber;
        public int RecordLength;

        public bool Visible;
    }

    /// <summary>
    /// Wraps one string without a MarshalAs size.
    /// </summary>
    public struct TextForAnyString_struct
    {
        public string Text;
    }
 
    /// <summary>
    /// Copies count ints, from index c of b, into a byte array. Each value must be 0..255, or
    /// Convert.ToByte throws OverflowException.
    /// </summary>
    public byte[] ConvertToBytes(int count, int[] b, int c)
    {
        int e;
        byte[] a = new byte[count];
        for (e = 0; e < count; e++)
        {
            // Reads b[c] through b[c + count - 1]. For count 3 and c 2 it copies b[2], b[3] and
            // b[4]. A too-short b throws IndexOutOfRangeException, count 0 returns an empty array,
            // and a negative count throws OverflowException when the array is created.
            a[e] = Convert.ToByte(b[c + e]);
        }
        return a;
    }

    /// <summary>
    /// Returns exactly size characters. The string is copied up to size and the rest is padded with
    /// '\0'. For "AB" and size 4 the result is A, B, \0, \0; for "ABCDE" and size 3 it is A, B, C.
    /// A null str throws once size is above 0.
    /// </summary>
    public char[] StringToCharArray(string str, int size)
    {

        int b;
        char[] a = new char[size];
        for (b = 0; b < size; b++)
        {
            if ((b < str.Length))
            {
                // Substring(b, 1) is a one-character string, which Convert.ToChar turns into that
                // character.
                a[b] = Convert.ToChar(str.Substring(b, 1));
            }
            else
            {
                a[b] = '\0';
            }
        }
        return a;
    }

    /// <summary>
    /// Reverses StringToCharArray. Concatenating every char and then removing all '\0' returns the
    /// original string, as long as it had no '\0' of its own and was not cut.
    /// </summary>
    public string CharArrayToString(char[] c)
    {
        string text = "";
        for (int b = 0; b < c.Length; b++)
        {
            text = text + c[b];
        }
        // Removes every '\0', not only the trailing padding, so A, \0, B becomes "AB".
        return text.Replace("\0", "");
    }

    /// <summary>
    /// Returns eight ints: [0] is the shadow colour as ARGB, and [1] to [4] are x, y, w and h
    /// shifted by the shadow offset. Indexes 5 to 7 are never set and stay 0.
    /// </summary>
    public int[] shadow(int iShadow, int x, int y, int w, int h, int iColor)
    {
        int[] a = new int[8];
        Color B;

        B = Color.FromArgb(iColor);
        // Mode 1 shifts by 3 and mode 2 by 5. Any other iShadow leaves the whole array at 0,
        // including the colour.
        switch (iShadow)
        {
            case 1:
                // Keeps the RGB of iColor but forces alpha to 150, so the shadow is partly
                // transparent whatever alpha the stored colour had.
                B = Color.FromArgb(150, B.R, B.G, B.B);
                a[0] = B.ToArgb();
                // Width and height grow by the offset as well. For mode 1, x 10 and w 100 give
                // a[1] 13 and a[3] 103.
                a[1] = x + 3;
                a[2] = y + 3;
                a[3] = w + 3;
                a[4] = h + 3;
                break;
            case 2:
                B = Color.FromArgb(150, B.R, B.G, B.B);
                a[0] = B.ToArgb();
                a[1] = x + 5;
                a[2] = y + 5;
                a[3] = w + 5;
                a[4] = h + 5;
                break;
        }
        return a;
    }

    public enum PictureSizeMode
    {
        Normal = 0,
        StretchImage = 1,
        AutoSize = 2,
        CenterImage = 3,
        Zoom = 4,
    }

    /// <summary>
    /// Fits a source bitmap into a box of FF's size, filled first with BackColor. FF's float width
    /// and height are cut down to whole pixels, so a box 10.9 wide gives a 10-pixel bitmap. For
    /// AutoSize, Zoom and any unknown mode the source bitmap object itself is returned and the new
    /// canvas is disposed, so callers must not dispose the result on the view that it is always a
    /// fresh copy.
    /// </summary>
    public Bitmap imgSizeMode_OfBitMap(Bitmap BmpOrgenal, RectangleF FF, int SizeMode, int BackColor)
    {
        // A box narrower or shorter than one pixel gives a zero dimension, and the Bitmap
        // constructor throws ArgumentException.
        Bitmap Bmp = new Bitmap((int) FF.Width, (int) FF.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        Graphics Grp = Graphics.FromImage(Bmp);
        Grp.Clear(Color.FromArgb(BackColor));

        switch (SizeMode)
        {
            case (int) cStructure.PictureSizeMode.Normal:
                // Draws the image at its own size from the top-left corner; any part larger than
                // the canvas is cut off.
                Grp.DrawImage(BmpOrgenal, 0, 0, BmpOrgenal.Width, BmpOrgenal.Height);
                break;
            case (int) cStructure.PictureSizeMode.StretchImage:
                // Scales the image to fill the canvas, ignoring its aspect ratio.
                Grp.DrawImage(BmpOrgenal, 0, 0, FF.Width, FF.Height);
                break;
            case (int) cStructure.PictureSizeMode.AutoSize:
                Grp.Dispose();
                Bmp.Dispose();
                // The caller gets back its own bitmap object, not a copy.
                Bmp = BmpOrgenal;
                break;
            case (int) cStructure.PictureSizeMode.CenterImage:
                // FF is a copy of the caller's rectangle, so overwriting X and Y here does not
                // change the caller's value. For a 100-wide box and a 60-wide image, X is 20. For
                // an image wider than the box, X is negative and the image is cropped equally on
                // both sides.
                FF.X = (FF.Width - BmpOrgenal.Width)/2;
                FF.Y = (FF.Height - BmpOrgenal.Height)/2;

                Grp.DrawImage(BmpOrgenal, FF.X, FF.Y, BmpOrgenal.Width, BmpOrgenal.Height);
                break;
            case (int) cStructure.PictureSizeMode.Zoom:
                Grp.Dispose();
                Bmp.Dispose();
                Bmp = BmpOrgenal;
                break;
            default:
                Grp.Dispose();
                Bmp.Dispose();
                Bmp = BmpOrgenal;
                break;
        }
        // Releases the drawing surface. In the Normal, StretchImage and CenterImage modes the new
        // Bitmap is returned and becomes the caller's to dispose.
        Grp.Dispose();
        return Bmp;
    }


    /// <summary>
    /// Returns the destination rectangle for a bitmap of the given size inside FF_Old. Normal,
    /// StretchImage, CenterImage and unknown modes return the box unchanged. AutoSize keeps the box
    /// origin but takes the bitmap size. Zoom fits the bitmap inside the box, keeping its aspect
    /// ratio, and centres it.
    /// </summary>
    public RectangleF imgSizeMode(int BmpWidth, int BmpHeight, RectangleF FF_Old, int SizeMode)
    {
        RectangleF myFF = new RectangleF();
        float NewH = 0;
        float NewW = 0;

        switch (SizeMode)
        {
            case (int) cStructure.PictureSizeMode.Normal:
                myFF = FF_Old;
                break;
            case (int) cStructure.PictureSizeMode.StretchImage:
                myFF = FF_Old;
                break;
            // The box size is ignored, so the result can extend past FF_Old.
            case (int) cStructure.PictureSizeMode.AutoSize:
                myFF.X = FF_Old.X;
                myFF.Y = FF_Old.Y;
                myFF.Width = BmpWidth;
                myFF.Height = BmpHeight;
                break;
            case (int) cStructure.PictureSizeMode.CenterImage:
                myFF.Width = FF_Old.Width;
                myFF.Height = FF_Old.Height;
                myFF.X = FF_Old.X;
                myFF.Y = FF_Old.Y;
                break;
            // NewW and NewH are floats, so expressions like BmpHeight/(BmpWidth/NewW) divide in
            // floating point without integer truncation. A zero bitmap dimension can lead to a
            // float division by zero, giving Infinity or NaN instead of an exception.
            case (int) cStructure.PictureSizeMode.Zoom:

                // Square box: the bitmap's longer side fills the box. For a 100x100 box and a
                // 50x200 bitmap, NewH is 100 and NewW is 50/(200/100) = 25.
                if (FF_Old.Width == FF_Old.Height)
                {
                    if (BmpWidth > BmpHeight)
                    {
                        NewW = FF_Old.Width;
                        NewH = BmpHeight/(BmpWidth/NewW);
                    }
                    else
                    {
                        NewH = FF_Old.Height;
                        NewW = BmpWidth/(BmpHeight/NewH);
                    }
                }
                else if (FF_Old.Width > FF_Old.Height)
                {
                    // Wide box with a square bitmap: the side is taken from the box height, the
                    // shorter edge, so the square fits.
                    if (BmpWidth == BmpHeight)
                    {
                        NewW = FF_Old.Height;
                        NewH = BmpHeight/(BmpWidth/NewW);
                    }
                    else if (BmpWidth > BmpHeight)
                    {
                        // The box is wider in proportion than the bitmap, so height limits the
                        // fit. For a 200x100 box and a 400x100 bitmap, the ratios are 2 and 4, so
                        // the else branch sets NewW 200 and NewH 100/(400/200) = 50.
                        if ((FF_Old.Width/FF_Old.Height) > ((float) BmpWidth/BmpHeight))
                        {
                            NewH = FF_Old.Height;
                            NewW = BmpWidth/(BmpHeight/NewH);
                        }
                        else
                        {
                            NewW = FF_Old.Width;
                            NewH = BmpHeight/(BmpWidth/NewW);
                        }
                    }
                    else
                    {
                        // A tall bitmap in a wide box is always limited by height.
                        NewH = FF_Old.Height;
                        NewW = BmpWidth/(BmpHeight/NewH);
                    }
                }
                else if (FF_Old.Width < FF_Old.Height)
                {
                    // Tall box with a square bitmap: the side is the box width, the shorter edge.
                    if (BmpWidth == BmpHeight)
                    {
                        NewW = FF_Old.Width;
                        NewH = BmpHeight/(BmpWidth/NewW);
                    }
                    else if (BmpWidth > BmpHeight)
                    {
                        if ((FF_Old.Width/FF_Old.Height) > ((float) BmpWidth/BmpHeight))
                        {
                            NewH = FF_Old.Height;
                            NewW = BmpWidth/(BmpHeight/NewH);
                        }
                        else
                        {
                            NewW = FF_Old.Width;
                            NewH = BmpHeight/(BmpWidth/NewW);
                        }
                    }
                    else if ((FF_Old.Width/FF_Old.Height) > ((float) BmpWidth/BmpHeight))
                    {
                        NewH = FF_Old.Height;
                        NewW = BmpWidth/(BmpHeight/NewH);
                    }
                    else
                    {
                        NewW = FF_Old.Width;
                        NewH = BmpHeight/(BmpWidth/NewW);
                    }
                }

                myFF.Width = NewW;
                myFF.Height = NewH;
                // Centres the fitted size in the box. In the 200x100 example with NewH 50, X stays
                // at FF_Old.X and Y moves down by 25.
                myFF.X = FF_Old.X + ((FF_Old.Width - NewW)/2);
                myFF.Y = FF_Old.Y + ((FF_Old.Height - NewH)/2);

                break;
            default:
                myFF = FF_Old;
                break;
        }

        return myFF;

    }
    
    /// <summary>
    /// Renders a two-bar chart comparing the numbers parsed from a and b. The larger value is
    /// scaled to 100 pixels, so bar sizes do not depend on iWidth or iHeight. The caller owns and
    /// must dispose the returned bitmap.
    /// </summary>
    public Bitmap dDrawchart(int iWidth,int iHeight,
        string a,string b)
    {
        Graphics g;
 
        Bitmap m_MyBmp = new Bitmap(iWidth, iHeight);
        g = Graphics.FromImage(m_MyBmp);
        g.Clear(Color.White);
        short x1, y1, x2, y2;
        double n1, n2, s;

        Pen p = new Pen(Color.Red, 3);
        // The bottom axis is drawn on y = iHeight, so only part of the 3-pixel pen falls inside
        // the bitmap.
        g.DrawLine(p, 0,iHeight ,iWidth , iHeight);
        g.DrawLine(p, 0, 0, 0, iHeight );


        // double.Parse uses the current culture, and text that is not a number throws
        // FormatException.
        n1 = double.Parse(a);
        n2 = double.Parse(b);
        if (n1 > n2)
        {
            s = n1;
        }
        else
        {
            s = n2;
        }
        // The zero guards skip scaling for a zero value. When both are zero, s is 0, no division
        // happens and both bars have zero height.
        if (n1 != 0)
        {
            n1 = n1 * 100 / s;
        }
        if (n2 != 0)
        {
            n2 = n2 * 100 / s;
        }

        // y1 is the bar's top and x1 is its height, so every bar rests on y = 100. For a "30" and
        // b "60": s is 60, n1 becomes 50 and n2 becomes 100, giving a green bar at (10, 50, 20,
        // 50) and a red bar at (50, 0, 20, 100).
        y1 = (short)(100 - n1);
        x1 = (short)(100 - y1);
        y2 = (short)(100 - n2);
        x2 = (short)(100 - y2);
        g.FillRectangle(Brushes.Green, 10, y1, 20, x1);
        g.FillRectangle(Brushes.Red, 50, y2, 20, x2);
        p.Dispose();
        g.Dispose();

        return m_MyBmp;
    }

    /// <summary>
    /// The accepted codes equal the numeric values of the ContentAlignment members, so a stored int
    /// maps to the member with the same value. Any other value, including 0 or a combined value,
    /// gives MiddleCenter.
    /// </summary>
    public ContentAlignment My_TextAlignSTR(int iAlign)
    {
        switch (iAlign)
        {
            case 1:
                return ContentAlignment.TopLeft;
            case 2:
                return ContentAlignment.TopCenter;
            case 4:
                return ContentAlignment.TopRight;
            case 16:
                return ContentAlignment.MiddleLeft;
            case 32:
                return ContentAlignment.MiddleCenter;
            case 64:
                return ContentAlignment.MiddleRight;
            case 256:
                return ContentAlignment.BottomLeft;
            case 512:
                return ContentAlignment.BottomCenter;
            case 1024:
                return ContentAlignment.BottomRight;
            default:
                return ContentAlignment.MiddleCenter;
        }
    }

    /// <summary>
    /// Each case number equals the value of the StringFormatFlags member it returns, but only one
    /// flag is recognised at a time. A combined value such as 4097, or 0, falls to the default and
    /// gives DirectionRightToLeft.
    /// </summary>
    public StringFormatFlags My_FormatFlags(int iFlags)
    {
        switch (iFlags)
        {
            case 1:
                return StringFormatFlags.DirectionRightToLeft;
            case 2:
                return StringFormatFlags.DirectionVertical;
            case 32:
                return StringFormatFlags.DisplayFormatControl;
            case 4:
                return StringFormatFlags.FitBlackBox;
            case 8192:
                return StringFormatFlags.LineLimit;
            case 2048:
                return StringFormatFlags.MeasureTrailingSpaces;
            case 16384:
                return StringFormatFlags.NoClip;
            case 1024:
                return StringFormatFlags.NoFontFallback;
            case 4096:
                return StringFormatFlags.NoWrap;
            default:
                return StringFormatFlags.DirectionRightToLeft;
        }
    }

    /// <summary>
    /// 0, 1 and 2 match the values of RightToLeft.No, Yes and Inherit. Any other value also gives
    /// Inherit.
    /// </summary>
    public RightToLeft My_RightToLeft(int n)
    {
        switch (n)
        {
            case 0:
                return RightToLeft.No;
            case 1:
                return RightToLeft.Yes;
            case 2:
                return RightToLeft.Inherit;
            default:
                return RightToLeft.Inherit;
        }
    }
    /// <summary>
    /// Codes 0 to 4 follow the numbering of PictureSizeMode above and of the PictureBoxSizeMode
    /// members, so one stored ImageSizeMode value can serve imgSizeMode, imgSizeMode_OfBitMap and
    /// this method. Unknown codes give Normal.
    /// </summary>
    public PictureBoxSizeMode my_PictureBoxSizeMode(int n)
    {
        switch (n)
        {
            case 2:
                return PictureBoxSizeMode.AutoSize;
            case 3:
                return PictureBoxSizeMode.CenterImage;
            case 1:
                return PictureBoxSizeMode.StretchImage;
            case 0:
                return PictureBoxSizeMode.Normal;
            case 4:
                return PictureBoxSizeMode.Zoom;
            default:
                return PictureBoxSizeMode.Normal;
        }
    }
}
