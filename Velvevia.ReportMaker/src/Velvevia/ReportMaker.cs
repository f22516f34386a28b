/*
 * Collects per-control overrides for a report file and hands them, with page settings and a
 * DataTable, to the engine that shows or prints the report. The constructor opens the file once to
 * fill the head summary and set isLoadOK. Each Add method then finds or creates an entry in a
 * fixed array keyed case-insensitively by control name, through CheckAdd. Each entry's StyleChange
 * string carries one '0'/'1' character per property, and only positions set to '1' take effect.
 * Show copies everything into a cEvent and calls PrintNow. getInfo rereads the file so callers can
 * start from a control's stored values and pass them back through AddStyle.
 */
using System;
using System.Data;
using System.Drawing;

namespace Velvevia {
	public class ReportMaker {
        /// <summary>
        /// Set by Show from cEvent.IsPrint after PrintNow returns; it stays false until Show has
        /// run on a loaded report.
        /// </summary>
        public bool IsPrint = false;
		public bool IsPrintDenied = false;
		/// <summary>
		/// Section height overrides; -1 is the default and Show narrows all three to short before
		/// handing them to cEvent.
		/// </summary>
		public int ReportDetailHeight_Change = -1;
		public int ReportHeaderHeight_Change = -1;
		public int PageFooterHeight_Change = -1;
		public string PrinterName = "";
        /// <summary>
        /// Read and written only through the BackGround property and forwarded unchanged to
        /// cEvent.noPrintBackGround in Show.
        /// </summary>
        private bool noPrintBackGround = false;
		public bool isLoadOK = false;//متغير يحدد هل تم تحميل ملف التقرير أم لا
		public string[] head;//هذا المتغير يحتوي قائمة عناوين الخاصة بالتقرير
							 //0 رقم الإصدار الخاص بالتقرير
							 //1 عدد الأدوات في ملف التقرير
							 //2 عدد الأدوات في منطقة توابع التقرير
							 //3 عدد الأدوات في منطقة ترويسة التقرير
							 //4 عدد الأدوات في منطقة ترويسة الصفحة
							 //5 عدد الأدوات في منطقة تفاصيل الوصل
							 //6 عدد الأدوات في منطقة تذييل الصفحة
							 //7 عدد الأدوات في منطقة تذييل التقرير
							 //8 يظهر نوع الورقة عمودي أم أفقي
							 //9 نوع الورقة المعتمد في ملف التقرير
							 //10 التنسيق المستخدم في ملف التقرير
							 //11 ملف التقرير يعتمد على التقويم الهجري أم الميلادي
							 //12 يوضح هل القراءة من اليمين إلى اليسار أم من اليسار إلى اليمين
							 //13 تاريخ آخر تعديل لملف التقرير
							 //14 عنوان ملف التقرير


        private float mZoom = 1.0f;
        /// <summary>
        /// Zoom and Landscape are forwarded by Show only once their setters have run, so the report
        /// file's own values apply until then.
        /// </summary>
        private bool IsNeedToZoom = false;
        private bool isMarginChange = false;
        /// <summary>
        /// Holds the array passed to AddMargin by reference, so later changes the caller makes to
        /// that array are what Show forwards.
        /// </summary>
        private int[] MarginChange;
        private bool mLandscape = false;
        private bool IsNeedToLandscape = false;

        private string nPathFileReport = "";
        /// <summary>
        /// Number of used slots in AddRangetext; entries occupy indexes 0 to Count_AddRangeText-1
        /// and new names are appended at this index.
        /// </summary>
        short Count_AddRangeText = 0;
        /// <summary>
        /// Message Show displays when isLoadOK is false; Data replaces it when given a null table.
        /// </summary>
        private string Err = "تنسيق الملف غير متوافق مع ملفات الطباعة";
		private DataTable mDataTable = new DataTable();
        /// <summary>
        /// Override entries sized by cStructure.MaxControl; each Add method writes into one slot
        /// chosen by CheckAdd, and Show passes the whole array with the used count.
        /// </summary>
        private cStructure.StyleUser_struct[] AddRangetext = new cStructure.StyleUser_struct[cStructure.MaxControl];
        /// <summary>
        /// Template flag string for a new entry: all '0', so a fresh entry changes nothing until a
        /// method sets its own positions to '1'.
        /// </summary>
        public string StyleDefaultAdd = "00000000000000000000000000000000000";

        private bool isRightToLeftChange = false;
        /// <summary>
        /// Only forwarded when AddRightToLeft has set isRightToLeftChange, so the initial 2 never
        /// reaches cEvent on its own.
        /// </summary>
        private int userRightToLeft = 2;

        /// <summary>
        /// Opens the report file immediately; if it fails, isLoadOK stays false and head stays
        /// null, so callers must check isLoadOK before reading head.
        /// </summary>
        public ReportMaker(string _PathFileReport, bool HideMessage = false) {
            nPathFileReport = _PathFileReport;
            // HideMessage is passed through to ReportFile, which decides whether opening errors
            // are shown to the user.
            ReportFile cF_Class = new ReportFile(_PathFileReport, true, HideMessage);
            isLoadOK = cF_Class.isOpen;
            if (cF_Class.isOpen == true) {
                head = new string[15];
                head[0] = cF_Class.Version;
                head[1] = cF_Class.TW_File.ControlCount.ToString();
                head[2] = cF_Class.TW_File.CountReportBack.ToString();
                head[3] = cF_Class.TW_File.CountReportHeader.ToString();
                head[4] = cF_Class.TW_File.CountPageHeader.ToString();
                head[5] = cF_Class.TW_File.CountDetail.ToString();
                head[6] = cF_Class.TW_File.CountPageFooter.ToString();
                head[7] = cF_Class.TW_File.CountReportFooter.ToString();
                head[8] = cF_Class.TW_File.Landscape.ToString();
                head[9] = cF_Class.TW_File.Paper.ToString();
                head[10] = cF_Class.TW_File.Language.ToString();
                head[11] = cF_Class.TW_File.UmAlQuraCalendar.ToString();
                head[12] = cF_Class.TW_File.RightToLeft.ToString();

                // Turns the first eight characters of DateUpdate's string form into a 4/2/2 split
                // joined by slashes; a value shorter than eight characters makes Substring throw.
                head[13] = cF_Class.TW_File.DateUpdate.ToString().Substring(0, 4) + "/"
                                + cF_Class.TW_File.DateUpdate.ToString().Substring(4, 2) + "/"
                                + cF_Class.TW_File.DateUpdate.ToString().Substring(6, 2);
                head[14] = cF_Class.TW_File.Title;
            }


        }
        /// <summary>
        /// Directly exposes noPrintBackGround with no extra flag, so its value is always sent by
        /// Show.
        /// </summary>
        public bool BackGround {
            set { noPrintBackGround = value; }
            get { return noPrintBackGround; }
        }
        /// <summary>
        /// Setting this, even to false, marks the orientation as user-chosen so Show overrides the
        /// file's own setting.
        /// </summary>
        public bool Landscape {
            get { return mLandscape; }
            set {
                mLandscape = value;
                IsNeedToLandscape = true;
            }
        }
        /// <summary>
        /// Any assignment marks the zoom as chosen, so Show sends mZoom to cEvent even if the value
        /// equals the default 1.0.
        /// </summary>
        public float Zoom {
            get { return mZoom; }
            set {
                mZoom = value;
                IsNeedToZoom = true;
            }
        }
        /// <summary>
        /// Replaces the image of the named control, reusing its entry if CheckAdd finds one and
        /// otherwise appending a new entry.
        /// </summary>
        public void AddImage(string nName, System.Drawing.Image MyImage) {
            int ix;
            int i_Start;
            ix = CheckAdd(nName);
            i_Start = Count_AddRangeText;
            if (ix > -1) {
                i_Start = ix;
            }

            AddRangetext[i_Start].Name = nName;
            AddRangetext[i_Start].Image3 = MyImage;
            
            // Position 26 is the image flag; an existing entry keeps all its other flags and only
            // gains this one.
            if (ix > -1)
            {
                string nNew = AddRangetext[i_Start].StyleChange.ToString();
                AddRangetext[i_Start].StyleChange = nNew.Substring(0, 26) + "1" + nNew.Substring(26);
            }
            else {
                // A new entry starts from the all-'0' template, so the image is its only active
                // change.
                AddRangetext[i_Start].StyleChange = StyleDefaultAdd.Substring(0, 26) + "1" + StyleDefaultAdd.Substring(26);
                Count_AddRangeText++;
            }
        }

        /// <summary>
        /// Only an array of exactly four values is accepted; any other length is ignored silently
        /// and earlier margins, if any, are kept.
        /// </summary>
        public void AddMargin(int[] Margin)
        {
            if (Margin.Length == 4)
            {
                isMarginChange = true;
                MarginChange = Margin;
            }
        }

        /// <summary>
        /// Numbers match the control type codes stored in the report file, which getInfo casts
        /// directly into this enum.
        /// </summary>
        public enum ControlType
        {
            FieldText = 1,
            FieldImage = 2,
            Text = 3,
            Line = 4,
            Rectangle = 5,
            Image = 6,
            PageTools = 7,
            Chart = 8
        }
        /// <summary>
        /// Caller-facing description of a control; AddStyle copies it field by field into the
        /// internal entries, and getInfo fills it from the report file.
        /// </summary>
        public struct StyleUser_struct
        {
            public string Name; //اسم الأداة
            public ReportMaker.ControlType Type;//نوع الأداة 1 هي أداة من نوع حقل طباعة النص 2 هي أداة حقل طباعة الصورة أما 3 فهي أداة طباعة النص والقيمة 4 هي أداة طباعة الخط أما 5 فهي أداة طباعة المستطيل والقيمة 6 هي أداة طباعة الصورة 
            //عندنا ايضا الادوات واضافتها بقيمة 7 هي طباعة ادوات الصفحة
            //تنسيق الأداة المراد تغيير خصائصها
            public string StyleChange;
            public bool Visible;//هل هذا المتغير ظاهر
            public int Left;//الموقع الأفقي للأداة d
            public int Top;//الموقع العمودي للأداة s
            public int Height;//طول الأداة v
            public int Width;//عرض الأداة v
            public int BorderWidth;//عرض الإطار d
            public int BorderDotted;//الإطار المنقط d
            public int BorderColor;//لون الإطار s
            public int BackColorType;//نوع خلفية الأداة d
            public int BackColorStyle;//شكل خلفية الأداة d
            public int BackColorDarkLight;//اللون الداكن للخلفية d
            public int BackColor1_11;//اللون الأول للخلفية s
            public int BackColor2_12;//اللون الثاني للخلفية s
            public int BackColorReserved;//اللون المحجوز للخلفية s
            public int Shadow;//ظل الأداة d
            public int ShadowColor;//لون ظل الأداة s
            public string FontName;//نوع الخط s
            public float FontSize;//استخدام float-حجم الخط  
            public int FontStyle;//إشارة الخط d
            public int ForeColor;//لون الخط s
            public bool TextAutoSize;//من اجل النص
            public int TextAlign;//محاذاة الخط d
            public string Text2;//النص s
            public int FormatFlags;//صيغة النص من اليمين أو اليسار d
            public int Rotate;//تدوير النص d

            public int RightToLeft;
            public Image Image2;//الصورة و بالنسبة للصيغة التي تقوم بطباعة الصورة

            public int ImageSizeMode;
            public string ImageType;
            public int LineWidth;//للخط اي لطباعة الخط
            public int LineArrow;
            public int LineDotted;
            public bool EllipseEnable;
            //Field حقل طباعة النص والصورة
            public string Field;
        }
        /// <summary>
        /// Copies every property of each given style into its entry, replacing the entry's flag
        /// string with the caller's StyleChange. Each StyleChange must be at least 32 characters,
        /// because positions up to 31 are rewritten below.
        /// </summary>
        public void AddStyle(ReportMaker.StyleUser_struct[] Style) {
            for (int i = 0; i < Style.Length; i++)
            {
                int ix;
                int i_Start;
                // Matching a name already added updates that entry in place, so later calls
                // overwrite earlier values for the same control.
                ix = CheckAdd(Style[i].Name);
                i_Start = Count_AddRangeText;
                if (ix > -1)
                {
                    i_Start = ix;
                }
                //العنصر الأول اسم الأداة التي سيتم إضافة خصائصها
                AddRangetext[i_Start].Name = Style[i].Name;        
                //العنصر الثاني تنسيق التغيير هل تم تطبيق التغيير قبل البت الأخير هل تريد تطبيق التغيير أم لا ؟
                AddRangetext[i_Start].StyleChange = Style[i].StyleChange;
                //العنصر الثالث هل الأداة ظاهر أم مخفي.
                AddRangetext[i_Start].Visible=Style[i].Visible;
                
                //لازم نحدد استخدام هل التنسيق من أمكتبة هذه أم من خارجها أي هل الأداة ظاهرة أو لا
                if (Style[i].Visible == true)
                {
                    // Flag 0 mirrors Visible. Style[i].StyleChange must be non-null and non-empty.
                    AddRangetext[i_Start].StyleChange="1" + Style[i].StyleChange.Substring(1);
                }
                else
                {
                    AddRangetext[i_Start].StyleChange="0" + Style[i].StyleChange.Substring(1);
                }
                // Values are copied regardless of their flags; whether the engine uses a value is
                // decided by its position in StyleChange.
                AddRangetext[i_Start].Left2=Style[i].Left;
                AddRangetext[i_Start].Top2=Style[i].Top;
                AddRangetext[i_Start].Height2=Style[i].Height;
                AddRangetext[i_Start].Width2=Style[i].Width;
                AddRangetext[i_Start].BorderWidth2=Style[i].BorderWidth;
                AddRangetext[i_Start].BorderDotted2=Style[i].BorderDotted;
                AddRangetext[i_Start].BorderColor2=Style[i].BorderColor;
                AddRangetext[i_Start].BackColorType2=Style[i].BackColorType;
                AddRangetext[i_Start].BackColorStyle2=Style[i].BackColorStyle;
                AddRangetext[i_Start].BackColorDarkLight2=Style[i].BackColorDarkLight;
                AddRangetext[i_Start].BackColor1_11=Style[i].BackColor1_11;
                AddRangetext[i_Start].BackColor2_12=Style[i].BackColor2_12;
                AddRangetext[i_Start].BackColorReserved2=Style[i].BackColorReserved;
                AddRangetext[i_Start].Shadow2=Style[i].Shadow;
                AddRangetext[i_Start].ShadowColor2=Style[i].ShadowColor;
                AddRangetext[i_Start].FontName2=Style[i].FontName;
                AddRangetext[i_Start].FontSize2=Style[i].FontSize;
                AddRangetext[i_Start].FontStyle2=Style[i].FontStyle;
                AddRangetext[i_Start].ForeColor2=Style[i].ForeColor;
                AddRangetext[i_Start].TextAutoSize2=Style[i].TextAutoSize;
                AddRangetext[i_Start].TextAlign2=Style[i].TextAlign;
                AddRangetext[i_Start].Text3=Style[i].Text2;
                AddRangetext[i_Start].FormatFlags2=Style[i].FormatFlags;
                AddRangetext[i_Start].Rotate2=Style[i].Rotate;
                AddRangetext[i_Start].RightToLeft2=Style[i].RightToLeft;

                //بالنسبة للصورة
                if (Style[i].Type == ReportMaker.ControlType.Image || Style[i].Type == ReportMaker.ControlType.FieldImage) {
                    AddRangetext[i_Start].Image3 = Style[i].Image2;
                    AddRangetext[i_Start].ImageSizeMode2 = Style[i].ImageSizeMode;
                    AddRangetext[i_Start].ImageType2=Style[i].ImageType;
                }
                else {
                    // For example, a Text control whose StyleChange came from getInfo with all '1'
                    // ends with '0' at positions 26, 27 and 28 here.
                    AddRangetext[i_Start].StyleChange = AddRangetext[i_Start].StyleChange.Substring(0, 26) + "000" + AddRangetext[i_Start].StyleChange.Substring(29);    
                }
                

                // The same rule for lines: only Line controls keep positions 29 to 31; every other
                // type has them cleared.
                if (Style[i].Type == ReportMaker.ControlType.Line) {
                    AddRangetext[i_Start].LineWidth2 = Style[i].LineWidth;
                    AddRangetext[i_Start].LineArrow2 = Style[i].LineArrow;
                    AddRangetext[i_Start].LineDotted2 = Style[i].LineDotted;
                 }
                else{
                    AddRangetext[i_Start].StyleChange = AddRangetext[i_Start].StyleChange.Substring(0, 29) + "000" + AddRangetext[i_Start].StyleChange.Substring(32);
                }
                // Ellipse and Field are copied for every type, and their flags, if any, are left
                // as the caller gave them.
                AddRangetext[i_Start].EllipseEnable2 = Style[i].EllipseEnable;
                AddRangetext[i_Start].Field2 = Style[i].Field;
                // A new name was written at the end of the used range, so the count grows; an
                // existing name leaves it unchanged.
                if (ix == -1)
                {
                    Count_AddRangeText++;
                }
            }
        }
        /// <summary>
        /// Marks each named control hidden, adding entries for names not seen before.
        /// </summary>
        public void AddHide(string[] Names) {

            for (int i = 0; i < Names.Length; i++)
            {
                int ix;
                int i_Start;
                ix = CheckAdd(Names[i]);
                i_Start = Count_AddRangeText;
                if (ix > -1)
                {
                    i_Start = ix;
                }
                AddRangetext[i_Start].Name = Names[i];
                AddRangetext[i_Start].Visible = false;
                // The whole flag string is reset to the template with position 0 set, so any
                // earlier changes recorded for the name are discarded.
                AddRangetext[i_Start].StyleChange = "1" + StyleDefaultAdd.Substring(1);

                if (ix == -1)
                {
                    Count_AddRangeText++;
                }
            }
        }
        /// <summary>
        /// Sets a new font size for one control and marks it visible; position 17 is the font size
        /// flag.
        /// </summary>
        public void AddFontSize(string nName, float tFontSize)//نستخدم ()float لحجم الخط
        {
            int ix;
            int i_Start;
            ix = CheckAdd(nName);
            i_Start = Count_AddRangeText;

            if (ix > -1)
            {
                i_Start = ix;
            }

            AddRangetext[i_Start].Name = nName;//اسم الأداة
            AddRangetext[i_Start].FontSize2 = tFontSize;
            AddRangetext[i_Start].Visible = true;//هل المتغير مرئي

            if (ix > -1)
            {
                string nNew = AddRangetext[i_Start].StyleChange;
                // Only position 17 changes, so flags set by earlier calls for the same name
                // survive.
                AddRangetext[i_Start].StyleChange = nNew.Substring(0, 17) + "1" + nNew.Substring(18);
            }
            else
            {
                AddRangetext[i_Start].StyleChange = StyleDefaultAdd.Substring(0, 17) + "1" + StyleDefaultAdd.Substring(18);
                Count_AddRangeText++;
            }
        }
        /// <summary>
        /// Copies a Font's name, size, style and line height into the entry, and the colour only
        /// when ChangeForeColor is true.
        /// </summary>
        public void AddFontMeasure(string nName, Font f, bool ChangeForeColor=false, int iColor = -1)
        {

            int ix;
            int i_Start;
            ix = CheckAdd(nName);
            i_Start = Count_AddRangeText;
            if (ix > -1)
            {
                i_Start = ix;
            }

            AddRangetext[i_Start].Name = nName;
            // Font.Height is the font's line spacing in pixels; it becomes the control height and
            // is flagged at position 3.
            AddRangetext[i_Start].Height2 = (short)f.Height;
            AddRangetext[i_Start].FontName2 = f.Name;
            AddRangetext[i_Start].FontSize2 = f.Size;
            AddRangetext[i_Start].FontStyle2 = (short)f.Style;
            // Passed into position 19; on an existing entry a false ChangeForeColor writes '0'
            // there and cancels an earlier colour change.
            string tColorChange = "0";
            if (ChangeForeColor == true)
            {
                AddRangetext[i_Start].ForeColor2 = iColor;
                tColorChange = "1";
            }
            if (ix > -1)
            {
                string nNew = AddRangetext[i_Start].StyleChange.ToString();
                // Flag 3 (height), flags 16-18 (font name, size and style) and flag 19 set to the
                // colour choice.
                AddRangetext[i_Start].StyleChange = nNew.Substring(0, 3) + "1" + nNew.Substring(4, 12) + "111" + tColorChange + nNew.Substring(20);
            }
            else
            {
                // New entry: positions 3, 16, 17, 18 and 19 (when the colour is chosen) are set on
                // the all-'0' template.
                AddRangetext[i_Start].StyleChange = StyleDefaultAdd.Substring(0, 3) + "1" + StyleDefaultAdd.Substring(4, 12) + "111" + tColorChange + StyleDefaultAdd.Substring(20);
                Count_AddRangeText++;
            }

        }
        /// <summary>
        /// Replaces the text of one control and marks it visible; position 22 is the text flag.
        /// </summary>
        public void AddText(string nName, string tText)
        {
            int ix;
            int i_Start;
            ix = CheckAdd(nName);
            i_Start = Count_AddRangeText;
            if (ix > -1)
            {
                i_Start = ix;
            }

            AddRangetext[i_Start].Text3 = tText;
            AddRangetext[i_Start].Name = nName;
            AddRangetext[i_Start].Visible = true;

            if (ix > -1)
            {
                string nNew = AddRangetext[i_Start].StyleChange;
                // For example, an entry already carrying the image flag at 26 keeps it and gains
                // '1' at 22.
                AddRangetext[i_Start].StyleChange = nNew.Substring(0, 22) + "1" + nNew.Substring(23);
            }
            else {
                AddRangetext[i_Start].StyleChange = StyleDefaultAdd.Substring(0, 22) + "1" + StyleDefaultAdd.Substring(23);
                Count_AddRangeText++;
            }
        }
        /// <summary>
        /// Text plus font size in one call, flagging positions 17 and 22.
        /// </summary>
        public void AddText(string nName, string tText, float tFontSize)
        {
            int ix;
            int i_Start;
            ix = CheckAdd(nName);
            i_Start = Count_AddRangeText;
            if (ix > -1)
            {
                i_Start = ix;
            }

            AddRangetext[i_Start].Text3 = tText;
            AddRangetext[i_Start].Name = nName;
            AddRangetext[i_Start].FontSize2 = tFontSize;
            AddRangetext[i_Start].Visible = true;

            // Flag 17 marks the font size and flag 22 the text.
            string nNew = ix > -1 ? AddRangetext[i_Start].StyleChange : StyleDefaultAdd;
            // Prefix 0-16, '1' at 17, positions 18-21 kept, '1' at 22, the rest kept from 23 on.
            AddRangetext[i_Start].StyleChange = nNew.Substring(0, 17) + "1" + nNew.Substring(18, 4) + "1" + nNew.Substring(23);
            if (ix == -1)
            {
                Count_AddRangeText++;
            }
        }
        /// <summary>
        /// Text, font size and font style together; unlike the other overloads this one leaves
        /// Visible untouched.
        /// </summary>
        public void AddText(string nName, string tText, float tFontSize, short tFontStyle)
        {
            int ix;
            int i_Start;
            ix = CheckAdd(nName);
            i_Start = Count_AddRangeText;
            if (ix > -1)
            {
                i_Start = ix;
            }
            AddRangetext[i_Start].Text3=tText;
            AddRangetext[i_Start].Name = nName;
            AddRangetext[i_Start].FontSize2 = tFontSize;
            AddRangetext[i_Start].FontStyle2 = tFontStyle;

            // Flags 17 and 18 mark the font size and style, flag 22 the text.
            string nNew = ix > -1 ? AddRangetext[i_Start].StyleChange : StyleDefaultAdd;
            // Prefix 0-16, '11' at 17-18, positions 19-21 kept, '1' at 22, then the rest from 23
            // on.
            AddRangetext[i_Start].StyleChange = nNew.Substring(0, 17) + "11" + nNew.Substring(19, 3) + "1" + nNew.Substring(23);
            if (ix == -1)
            {
                Count_AddRangeText++;
            }
        }
        /// <summary>
        /// Stores a direction value for the whole report; Show forwards it only after this has been
        /// called.
        /// </summary>
        public void AddRightToLeft(int ChangeRightToLeft) {
            isRightToLeftChange = true;
            userRightToLeft = ChangeRightToLeft;
        }
        /// <summary>
        /// Applies font name, size, style, colour and alignment to text-like controls only (Text,
        /// FieldText, PageTools); any other type gets a warning box and no entry.
        /// </summary>
        public void AddStyleFont(ReportMaker.StyleUser_struct[] Style, bool ChangeColor, bool tTextAlign)
        {
            for (int i = 0; i < Style.Length; i++)
            {
                int ix;
                int i_Start;
                ix = CheckAdd(Style[i].Name);
                i_Start = Count_AddRangeText;
                if (ix > -1)
                {
                    i_Start = ix;
                }

                if (Style[i].Type == ReportMaker.ControlType.Text || Style[i].Type == ReportMaker.ControlType.FieldText || Style[i].Type == ReportMaker.ControlType.PageTools)
                {
                    AddRangetext[i_Start].Name = Style[i].Name;
                    AddRangetext[i_Start].FontName2 = Style[i].FontName;
                    AddRangetext[i_Start].FontSize2 = Style[i].FontSize;
                    AddRangetext[i_Start].FontStyle2 = Style[i].FontStyle;
                    AddRangetext[i_Start].ForeColor2 = Style[i].ForeColor;
                    AddRangetext[i_Start].TextAlign2 = Style[i].TextAlign;
                    AddRangetext[i_Start].Visible = Style[i].Visible;

                    // Starts from the template for a new entry, or from the entry's current flags
                    // so untouched positions survive.
                    string nNew;
                    nNew=StyleDefaultAdd;
                    if (ix > -1)
                    {
                        nNew = AddRangetext[i_Start].StyleChange.ToString();
                    }

                    // Colour (19) and alignment (21) keep their previous state unless the caller
                    // asks for them; unlike AddFontMeasure, a false argument never clears them.
                    string tColorChange;
                    string tTextAlignChange;
                    tColorChange = nNew.Substring(19, 1);
                    tTextAlignChange = nNew.Substring(21, 1);
                    if (tTextAlign == true)
                    {
                        tTextAlignChange = "1";
                    }
                    if (ChangeColor == true)
                    {
                        tColorChange = "1";
                    }
                    
                    //هو لاستخدام المكتبة
                    AddRangetext[i_Start].StyleChange="1" + nNew.Substring(1, 15) + "111" + tColorChange + nNew.Substring(20,1) + tTextAlignChange + nNew.Substring(22);
                    
                    // Only an entry appended in this pass moves the count; rejected types never
                    // reach here.
                    if (ix == -1)
                    {
                        Count_AddRangeText++;
                    }
                }
                else
                {
                    // The warning is shown once per rejected control and the loop continues with
                    // the next style.
                    System.Windows.Forms.MessageBox.Show(Style[i].Type.ToString() + Environment.NewLine + "هذه الأداة غير معتمدة في هذا الإجراء", cStructure.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }


        /// <summary>
        /// Same as AddStyleFont, but also copies the text and always sets the text flag at position
        /// 22.
        /// </summary>
        public void AddStyleFontText(ReportMaker.StyleUser_struct[] Style, bool ChangeColor, bool tTextAlign)
        {
            for (int i = 0; i < Style.Length; i++)
            {
                int ix;
                int i_Start;
                ix = CheckAdd(Style[i].Name);
                i_Start = Count_AddRangeText;
                if (ix > -1)
                {
                    i_Start = ix;
                }
                if (Style[i].Type == ReportMaker.ControlType.Text || Style[i].Type == ReportMaker.ControlType.FieldText || Style[i].Type == ReportMaker.ControlType.PageTools)
                {
                    AddRangetext[i_Start].Name = Style[i].Name;
                    AddRangetext[i_Start].FontName2 = Style[i].FontName;
                    AddRangetext[i_Start].FontSize2 = Style[i].FontSize;
                    AddRangetext[i_Start].FontStyle2 = Style[i].FontStyle;
                    AddRangetext[i_Start].ForeColor2 = Style[i].ForeColor;
                    AddRangetext[i_Start].TextAlign2 = Style[i].TextAlign;
                    // Text2 from the caller becomes the entry's text; the flag string assembled
                    // below has '1' at position 22 for every accepted control.
                    AddRangetext[i_Start].Text3 = Style[i].Text2;
                    AddRangetext[i_Start].Visible = Style[i].Visible;

                    string nNew;
                    nNew = StyleDefaultAdd;
                    if (ix > -1)
                    {
                        nNew = AddRangetext[i_Start].StyleChange.ToString();
                    }
                    string tColorChange;
                    string tTextAlignChange;
                    tColorChange = nNew.Substring(19, 1);
                    tTextAlignChange = nNew.Substring(21, 1);
                    if (tTextAlign == true)
                    {
                        tTextAlignChange = "1";
                    }
                    if (ChangeColor == true)
                    {
                        tColorChange = "1";
                    }
                   
                    //لاستخدام المكتبة
                    AddRangetext[i_Start].StyleChange="1" + nNew.Substring(1, 15) + "111" + tColorChange + nNew.Substring(20, 1) + tTextAlignChange + "1" + nNew.Substring(23);
                    
                    if (ix == -1)
                    {
                        Count_AddRangeText++;
                    }
                }
                else
                {
                    // Unsupported types are reported and skipped exactly as in AddStyleFont.
                    System.Windows.Forms.MessageBox.Show(Style[i].Type.ToString() + Environment.NewLine + "هذه الأداة غير معتمدة في هذا الإجراء", cStructure.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                
            }
        }
        /// <summary>
        /// Changes size, back colour and visibility of one shape control, with each size or colour
        /// change applied only when its bool is true.
        /// </summary>
        public void AddRectangleEllipse(ReportMaker.StyleUser_struct Style, bool BackColorChange, bool HeightChange, bool WidthChange, bool ShowControl)
        {
            int ix;
            int i_Start;
            ix = CheckAdd(Style.Name);
            i_Start = Count_AddRangeText;

            if (ix > -1)
            {
                i_Start = ix;
            }

            AddRangetext[i_Start].Name = Style.Name;
            AddRangetext[i_Start].Height2 = Style.Height;
            AddRangetext[i_Start].Width2 = Style.Width;
            AddRangetext[i_Start].BackColor1_11 = Style.BackColor1_11;
            // Visibility comes from ShowControl, while position 0 of the flag string is set to '9'
            // below instead of a 0/1 value.
            AddRangetext[i_Start].Visible = ShowControl;

            string nNew="";
            string newWidth = "0";
            string newHeight = "0";
            string newBackColor1 = "0";
            // Position 0 marker written by this method; the other Add methods write '0' or '1'
            // there.
            string newType = "9";

            if (BackColorChange == true)
            {
                newBackColor1 = "1";
            }
            if (HeightChange == true)
            {
                newHeight = "1";
            }
            if (WidthChange == true)
            {
                newWidth = "1";
            }
            // For example, HeightChange true with the rest false gives '9', two kept flags, '1' at
            // 3, '0' at 4, six kept, '0' at 11 and the rest kept.
            if (ix > -1)
            {
                nNew = AddRangetext[i_Start].StyleChange.ToString();
                // Flag 0 = "9", 3 = height, 4 = width, 11 = back colour; every other position is
                // kept.
                AddRangetext[i_Start].StyleChange = newType + nNew.Substring(1, 2) + newHeight + newWidth + nNew.Substring(5, 6) + newBackColor1 + nNew.Substring(12);
            }
            else {
                // A fresh entry starts from the default; flag 0 is then "9" rather than a 0/1
                // visibility flag.
                nNew = StyleDefaultAdd;
                // Same layout as the branch above, built on the all-'0' template instead of the
                // entry's existing flags.
                AddRangetext[i_Start].StyleChange = newType + nNew.Substring(1, 2) + newHeight + newWidth + nNew.Substring(5, 6) + newBackColor1 + nNew.Substring(12);
            }


            if (ix == -1)
            {
                Count_AddRangeText++;
            }
        }
        
        /// <summary>
        /// Returns the slot of an added entry whose name matches ignoring case, or -1 if none; only
        /// the used range up to Count_AddRangeText is searched.
        /// </summary>
        public int CheckAdd(string nName) {
            int ix = -1;
            // The Add methods update any name found here instead of appending it, so each name has
            // at most one entry and the scan finds a single match.
            for (int i = 0; i < Count_AddRangeText; i++) {
                if (AddRangetext[i].Name.ToLower() == nName.ToLower()) {
                    ix = i;
                }
            }
            return ix;
        }
        /// <summary>
        /// bPrint is passed to PrintNow; nothing runs unless the report loaded and, if Data was
        /// called, the table was not null.
        /// </summary>
        public void Show(bool bPrint = false)
        {

            if (isLoadOK == true)
            {
                cEvent cEvent_Class = new cEvent();
                cEvent_Class.PathFile_Report = nPathFileReport;
                // Orientation and zoom reach cEvent only when their property setters were used,
                // leaving the file's values otherwise.
                if (IsNeedToLandscape)
                {
                    cEvent_Class.IsNeedToLandscape = true;
                    cEvent_Class.Landscape = mLandscape;
                }
                if (IsNeedToZoom)
                {
                    cEvent_Class.IsNeedToZoom = true;
                    cEvent_Class.Zoom = mZoom;
                }
                // With no entries the override array is not passed at all.
                if (Count_AddRangeText > 0)
                {
                    cEvent_Class.Text_AddRangeCount(Count_AddRangeText);
                    cEvent_Class.AddRangeText = AddRangetext;
                }
                if (isMarginChange) {
                    cEvent_Class.userMarginChange = MarginChange;
                }
                // The change flag is always sent, but the value only when it is true, so cEvent
                // keeps its own default otherwise.
                cEvent_Class.isRightToLeftChange = isRightToLeftChange;
                if (isRightToLeftChange) {
                    cEvent_Class.userRightToLeft = userRightToLeft;
                }

                cEvent_Class.noPrintBackGround = noPrintBackGround;
                cEvent_Class.IsPrintDenied = IsPrintDenied;
                // The int defaults of -1 stay -1 after the cast to short.
                cEvent_Class.ReportDetailHeight_Change = (short)ReportDetailHeight_Change;
                cEvent_Class.ReportHeaderHeight_Change = (short)ReportHeaderHeight_Change;
                cEvent_Class.PageFooterHeight_Change = (short)PageFooterHeight_Change;
                // Sends the data table set by Data, or the empty table created with the field when
                // Data was never called.
                cEvent_Class.PrintNow(mDataTable, PrinterName, bPrint);

                //تحديد استخدام الأداة الصادرة في حالة عدم وجود طابعة
                IsPrint = cEvent_Class.IsPrint;

            }
            else
            {
                // Err holds either the file-format message from the field or the database message
                // set by Data.
                System.Windows.Forms.MessageBox.Show(Err, cStructure.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }
		/// <summary>
		/// A null table turns isLoadOK off and swaps the error text, so the next Show only shows
		/// that message; any other table replaces the stored one.
		/// </summary>
		public void Data(DataTable dt){
			if(dt == null){
				isLoadOK=false;
				Err="تنسيق قاعدة البيانات غير صحيح";
			}
			else{
				mDataTable=dt;
			}
		}



        public ReportMaker.StyleUser_struct[] getInfo(string[] NameControl) {
            //من خلال هذا الإجراء يتم القراءة في قائمة مصفوفات الأدوات
            //لذلك نرسل ونعيد هذه المصفوفات لأنها تحتوي على العناصر التالية:
            //1-اسم الأداة
            //2-نوع الأداة
            //3-تنسيق الأداة المراد تغيير خصائصها مثلا طولها أو موقعها وما الى ذلك
            //4-الظهور مخفي أم مرئي وهكذا

            //لاحظ أن الأدخال هي قائمة أسماء الأدوات المراد سحب خصائصها من داخل ملف التقارير للإستفادة منها في الإخراج

            //ونحن هنا نبحث داخل ملف التقارير عن اسم الأداة حسب الأدخال المرسل لدينا اسم الأداة ثم نضيفه داخل المصفوفة
            ReportMaker.StyleUser_struct[] styles = new ReportMaker.StyleUser_struct[NameControl.Length];
            // Opens the report file again with both flags false, separately from the copy opened
            // in the constructor.
            ReportFile cF_Class = new ReportFile(nPathFileReport, false, false);

            if (cF_Class.isOpen)
            {
                // Each requested name keeps its own slot; a name with no match stays a default
                // struct with null Name and StyleChange, which AddStyle cannot take.
                for (int i = 0; i < NameControl.Length; i++)
                {
                    for (int j = 0; j < cF_Class.TW_Control.Length; j++)
                    {
                        // Case-insensitive comparison, matching how CheckAdd treats names.
                        if (cF_Class.TW_Control[j].Name.ToLower() == NameControl[i].ToLower())
                        {
                            styles[i].Name = cF_Class.TW_Control[j].Name;
                            // The file's type code is cast straight to ControlType, relying on the
                            // enum values matching those codes.
                            styles[i].Type = (ReportMaker.ControlType)cF_Class.TW_Control[j].Type;
                            // Every flag set, so that AddStyle applies the values read here and
                            // any that the caller changes.
                            styles[i].StyleChange = new string('1', StyleDefaultAdd.Length);
                            styles[i].Visible = cF_Class.TW_Control[j].Visible;
                            styles[i].Left = cF_Class.TW_Control[j].Left;
                            styles[i].Top = cF_Class.TW_Control[j].Top;
                            styles[i].Height = cF_Class.TW_Control[j].Height;
                            styles[i].Width = cF_Class.TW_Control[j].Width;
                            styles[i].BorderWidth = cF_Class.TW_Control[j].BorderWidth;
                            styles[i].BorderDotted = cF_Class.TW_Control[j].BorderDotted;
                            styles[i].BorderColor = cF_Class.TW_Control[j].BorderColor;
                            styles[i].BackColorType = cF_Class.TW_Control[j].BackColorType;
                            styles[i].BackColorStyle = cF_Class.TW_Control[j].BackColorStyle;
                            styles[i].BackColorDarkLight = cF_Class.TW_Control[j].BackColorDarkLight;
                            styles[i].BackColor1_11 = cF_Class.TW_Control[j].BackColor1;
                            styles[i].BackColor2_12 = cF_Class.TW_Control[j].BackColor2;
                            styles[i].BackColorReserved = cF_Class.TW_Control[j].BackColorReserved;
                            styles[i].Shadow = cF_Class.TW_Control[j].Shadow;
                            styles[i].ShadowColor = cF_Class.TW_Control[j].ShadowColor;
                            styles[i].FontName = cF_Class.TW_Control[j].FontName;
                            styles[i].FontSize = cF_Class.TW_Control[j].FontSize;
                            styles[i].FontStyle = cF_Class.TW_Control[j].FontStyle;
                            styles[i].ForeColor = cF_Class.TW_Control[j].ForeColor;
                            styles[i].TextAutoSize = cF_Class.TW_Control[j].TextAutoSize;
                            styles[i].TextAlign = cF_Class.TW_Control[j].TextAlign;
                            styles[i].Text2 = cF_Class.TW_Control[j].Text;
                            styles[i].FormatFlags = cF_Class.TW_Control[j].FormatFlags;
                            styles[i].Rotate = cF_Class.TW_Control[j].Rotate;
                            styles[i].RightToLeft = cF_Class.TW_Control[j].RightToLeft;

                            styles[i].Image2 = cF_Class.TW_Control[j].Image;
                            styles[i].ImageSizeMode = cF_Class.TW_Control[j].ImageSizeMode;
                            styles[i].ImageType = cF_Class.TW_Control[j].ImageType;

                            styles[i].LineWidth = cF_Class.TW_Control[j].LineWidth;
                            styles[i].LineArrow = cF_Class.TW_Control[j].LineArrow;
                            styles[i].LineDotted = cF_Class.TW_Control[j].LineDotted;
                            styles[i].EllipseEnable = cF_Class.TW_Control[j].EllipseEnable;
                            styles[i].Field = cF_Class.TW_Control[j].Field;

                            // Stops at the first control with the name, so a duplicate name later
                            // in the file is never read.
                            break;
                        }

                    }
                }
            }
            // Returned in the same order as NameControl; if the file fails to open, every slot is
            // a default struct.
            return styles;



        }


  }

}
