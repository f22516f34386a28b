/*
 * Renders a saved report layout onto printed or previewed pages through System.Drawing printing.
 * PrintNow checks for printers, settles the printer, loads the layout's controls and page settings
 * from ReportFile, applies the caller's style, height, margin, orientation and direction
 * overrides, sizes the page, and then prints directly or opens a maximized preview. Each print
 * pass runs BeginPrint, which resets the row and page counters and the section flags, then
 * PrintPage once per page, then EndPrint, which records the page count on the first pass and
 * whether the pass went to a printer. PrintPage draws the fixed sections, as many data rows as
 * fit, and the report footer, and asks for another page while rows or an unprinted footer remain.
 * Under Mono, printer pages go through a handler that draws each page on a bitmap first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;//Form
using System.Drawing.Printing;
using System.Data;
using System.Drawing.Drawing2D;

namespace Velvevia
{
    /// <summary>
    /// The settings fields are public and PrintNow never resets them, so overrides given to one
    /// instance carry into its later PrintNow calls. The row, page and section fields are reset at
    /// the start of every pass by BeginPrint, and PrintPage relies on that because it carries on
    /// from them page after page.
    /// </summary>
    class cEvent
    {
        /// <summary>
        /// Written by EndPrint after each pass: true when that pass went to a printer and false for
        /// a preview pass, so it reflects whichever pass ran last.
        /// </summary>
        public bool IsPrint = false;
        /// <summary>
        /// When true, BeginPrint cancels any pass that goes to a printer and shows a warning, while
        /// preview passes still run.
        /// </summary>
        public bool IsPrintDenied = false;

        /// <summary>
        /// Replaced by the report file's array in PrintNow. Only the first TW_File.ControlCount
        /// entries are read, and Print_fromUser edits them in place before drawing.
        /// </summary>
        private cStructure.Control_struct[] TW_Control = new cStructure.Control_struct[cStructure.MaxControl];
        /// <summary>
        /// Holds the page and section settings. PrintNow replaces it with the file's settings and
        /// then overwrites heights, margins, direction, width and height before any page is drawn.
        /// </summary>
        private cStructure.FileCode_struct TW_File = new cStructure.FileCode_struct();
        private string PathTEMPforImage = "";

        /// <summary>
        /// Passed to ReportFile in PrintNow. When the file does not open there, PrintNow returns
        /// without drawing, after the printer has already been chosen.
        /// </summary>
        public string PathFile_Report = "";
        /// <summary>
        /// Applied to the preview control only when IsNeedToZoom is set; direct printing does not
        /// read it.
        /// </summary>
        public float Zoom = 1;
        /// <summary>
        /// Used only when IsNeedToLandscape is set; otherwise the orientation stored in the report
        /// file decides.
        /// </summary>
        public bool Landscape = false;
        public bool IsNeedToLandscape = false;
        public bool IsNeedToZoom = false;

        /// <summary>
        /// Allocated by Text_AddRangeCount and filled by the caller. Print_fromUser reads the first
        /// AddRangeTextCount entries and copies their flagged properties onto controls with the
        /// same name.
        /// </summary>
        public cStructure.StyleUser_struct[] AddRangeText = null;
        public int AddRangeTextCount = 0;
        /// <summary>
        /// When isRightToLeftChange is set, userRightToLeft is cast to short and replaces the
        /// file-wide direction that controls with RightToLeft 2 inherit. The default -1 is written
        /// as it stands if the flag is set without a value.
        /// </summary>
        public bool isRightToLeftChange = false;
        public int userRightToLeft = -1;

        public bool noPrintBackGround = false;
        /// <summary>
        /// Each of these three heights keeps the report file's value while it is negative and
        /// replaces it when it is zero or more. The values are in the same units as the rest of the
        /// layout.
        /// </summary>
        public short ReportDetailHeight_Change = -1;
        public short ReportHeaderHeight_Change = -1;
        public short PageFooterHeight_Change = -1;

        /// <summary>
        /// Index of the next data row to draw. It carries over from one PrintPage call to the next,
        /// so each page resumes where the previous one stopped.
        /// </summary>
        private short m_Row = 0;
        /// <summary>
        /// One-based number of the page being drawn, shown by controls whose name starts with Page.
        /// PrintPage raises it only when it asks for another page.
        /// </summary>
        private short iPage = 1;
        /// <summary>
        /// Filled from iPage by the EndPrint of the first pass on this instance. Until then it
        /// keeps its default of 0, which is what PageCount controls show during that first pass.
        /// </summary>
        private short iPageCount;
        /// <summary>
        /// Set by the first EndPrint and never cleared, so the page count is taken from the first
        /// pass only, including across later PrintNow calls on the same instance.
        /// </summary>
        private bool mPageView;
        /// <summary>
        /// Set when the report header case runs. After that, the fixed-section loop skips index 1
        /// on every later page of the pass.
        /// </summary>
        private bool isPrintReportHeader = false;
        /// <summary>
        /// Set only when the report footer is actually drawn. While it stays false after the last
        /// row, PrintPage asks for one more page to hold the footer.
        /// </summary>
        private bool isPrintReportFooter = false;
        /// <summary>
        /// PrintNow applies this only when it holds exactly four values, in the order top, bottom,
        /// left, right. The default two-element array is therefore ignored, and a caller must
        /// assign a new four-element array for the margins to change.
        /// </summary>
        public int[] userMarginChange = new int[2];
        /// <summary>
        /// Becomes true once every data row has been drawn, either when the detail loop runs out of
        /// rows or in the paging check at the end of PrintPage. The report footer is drawn only
        /// after that.
        /// </summary>
        private bool isPrintDetail = false;

        /// <summary>
        /// Source of the detail rows. PrintNow replaces it with the caller's table, and returns
        /// before printing when that table is null.
        /// </summary>
        private DataTable dt = new DataTable();

        /// <summary>
        /// Replaces any earlier array with count default entries, so every override must be filled
        /// again after calling this. Each entry needs a Name and a StyleChange string of at least
        /// 34 characters before Print_fromUser reads it.
        /// </summary>
        public void Text_AddRangeCount(int count)
        {
            AddRangeText = new cStructure.StyleUser_struct[count];
            this.AddRangeTextCount = count;
        }

        /// <summary>
        /// Takes each override in order, finds the first control whose name matches ignoring case,
        /// and copies each property whose flag character in StyleChange is '1', leaving the rest as
        /// loaded from the file. For example, StyleChange "11" followed by thirty-two zeros sets
        /// Visible and Left and nothing else. Later overrides for the same name run after earlier
        /// ones, so the last one wins for a property flagged in both. Any exception ends the whole
        /// walk and is shown in a message box; changes made before it stay.
        /// </summary>
        private void Print_fromUser()
        {
            try
            {
                // An override whose name matches no control is passed over without notice.
                for (int i = 0; i < AddRangeTextCount; i++)
                {
                    for (int u = 0; u < TW_File.ControlCount; u++)
                    {
                        // Both names are lowered with the current culture before comparing, so a
                        // null name on either side throws and lands in the catch below.
                        if (AddRangeText[i].Name.ToLower() == TW_Control[u].Name.ToLower())
                        {
                            // Each position of StyleChange governs one property, in the order of
                            // these lines: 0 Visible, 1 Left, 2 Top, 3 Height, 4 Width, 5 to 7
                            // border, 8 to 13 back colour, 14 and 15 shadow, 16 to 25 font,
                            // colour, alignment, text, format flags, rotation and direction, 26 to
                            // 28 image, 29 to 31 line, 32 ellipse and 33 field. Any character
                            // other than '1' leaves the property unchanged.
                            if (AddRangeText[i].StyleChange.Substring(0, 1) == "1") { TW_Control[u].Visible = AddRangeText[i].Visible; }
                            if (AddRangeText[i].StyleChange.Substring(1, 1) == "1") { TW_Control[u].Left = AddRangeText[i].Left2; }
                            if (AddRangeText[i].StyleChange.Substring(2, 1) == "1") { TW_Control[u].Top = AddRangeText[i].Top2; }
                            if (AddRangeText[i].StyleChange.Substring(3, 1) == "1") { TW_Control[u].Height = AddRangeText[i].Height2; }
                            if (AddRangeText[i].StyleChange.Substring(4, 1) == "1") { TW_Control[u].Width = AddRangeText[i].Width2; }
                            if (AddRangeText[i].StyleChange.Substring(5, 1) == "1") { TW_Control[u].BorderWidth = AddRangeText[i].BorderWidth2; }
                            if (AddRangeText[i].StyleChange.Substring(6, 1) == "1") { TW_Control[u].BorderDotted = AddRangeText[i].BorderDotted2; }
                            if (AddRangeText[i].StyleChange.Substring(7, 1) == "1") { TW_Control[u].BorderColor = AddRangeText[i].BorderColor2; }
                            if (AddRangeText[i].StyleChange.Substring(8, 1) == "1") { TW_Control[u].BackColorType = AddRangeText[i].BackColorType2; }
                            if (AddRangeText[i].StyleChange.Substring(9, 1) == "1") { TW_Control[u].BackColorStyle = AddRangeText[i].BackColorStyle2; }
                            if (AddRangeText[i].StyleChange.Substring(10, 1) == "1") { TW_Control[u].BackColorDarkLight = AddRangeText[i].BackColorDarkLight2; }
                            if (AddRangeText[i].StyleChange.Substring(11, 1) == "1") { TW_Control[u].BackColor1 = AddRangeText[i].BackColor1_11; }
                            if (AddRangeText[i].StyleChange.Substring(12, 1) == "1") { TW_Control[u].BackColor2 = AddRangeText[i].BackColor2_12; }
                            if (AddRangeText[i].StyleChange.Substring(13, 1) == "1") { TW_Control[u].BackColorReserved = AddRangeText[i].BackColorReserved2; }
                            if (AddRangeText[i].StyleChange.Substring(14, 1) == "1") { TW_Control[u].Shadow = AddRangeText[i].Shadow2; }
                            if (AddRangeText[i].StyleChange.Substring(15, 1) == "1") { TW_Control[u].ShadowColor = AddRangeText[i].ShadowColor2; }
                            if (AddRangeText[i].StyleChange.Substring(16, 1) == "1") { TW_Control[u].FontName = AddRangeText[i].FontName2; }
                            if (AddRangeText[i].StyleChange.Substring(17, 1) == "1") { TW_Control[u].FontSize = AddRangeText[i].FontSize2; }
                            if (AddRangeText[i].StyleChange.Substring(18, 1) == "1") { TW_Control[u].FontStyle = AddRangeText[i].FontStyle2; }
                            if (AddRangeText[i].StyleChange.Substring(19, 1) == "1") { TW_Control[u].ForeColor = AddRangeText[i].ForeColor2; }
                            if (AddRangeText[i].StyleChange.Substring(20, 1) == "1") { TW_Control[u].TextAutoSize = AddRangeText[i].TextAutoSize2; }
                            if (AddRangeText[i].StyleChange.Substring(21, 1) == "1") { TW_Control[u].TextAlign = AddRangeText[i].TextAlign2; }
                            // Text feeds Text controls and also gates PageTools controls, which
                            // get their page or date text only when Text is not null.
                            if (AddRangeText[i].StyleChange.Substring(22, 1) == "1") { TW_Control[u].Text = AddRangeText[i].Text3; }
                            if (AddRangeText[i].StyleChange.Substring(23, 1) == "1") { TW_Control[u].FormatFlags = AddRangeText[i].FormatFlags2; }
                            if (AddRangeText[i].StyleChange.Substring(24, 1) == "1") { TW_Control[u].Rotate = AddRangeText[i].Rotate2; }
                            if (AddRangeText[i].StyleChange.Substring(25, 1) == "1") { TW_Control[u].RightToLeft = AddRangeText[i].RightToLeft2; }
                            if (AddRangeText[i].StyleChange.Substring(26, 1) == "1") { TW_Control[u].Image = AddRangeText[i].Image3; }
                            if (AddRangeText[i].StyleChange.Substring(27, 1) == "1") { TW_Control[u].ImageSizeMode = AddRangeText[i].ImageSizeMode2; }
                            if (AddRangeText[i].StyleChange.Substring(28, 1) == "1") { TW_Control[u].ImageType = AddRangeText[i].ImageType2; }
                            if (AddRangeText[i].StyleChange.Substring(29, 1) == "1") { TW_Control[u].LineWidth = AddRangeText[i].LineWidth2; }
                            if (AddRangeText[i].StyleChange.Substring(30, 1) == "1") { TW_Control[u].LineArrow = AddRangeText[i].LineArrow2; }
                            if (AddRangeText[i].StyleChange.Substring(31, 1) == "1") { TW_Control[u].LineDotted = AddRangeText[i].LineDotted2; }
                            if (AddRangeText[i].StyleChange.Substring(32, 1) == "1") { TW_Control[u].EllipseEnable = AddRangeText[i].EllipseEnable2; }
                            // Field names the data column read by FieldText and FieldImage
                            // controls in the detail rows, so changing it points the control at
                            // another column.
                            if (AddRangeText[i].StyleChange.Substring(33, 1) == "1") { TW_Control[u].Field = AddRangeText[i].Field2; }
                            // Only the first control with a given name is changed; controls with
                            // the same name later in the array keep their file values.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message, cStructure.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// The steps run in a fixed order: printer check, printer choice, report load, data check,
        /// overrides, page sizing, handler wiring, then print or preview. It returns with nothing
        /// printed when no printer is installed, the dialog is cancelled, the report file does not
        /// open or dt1 is null. With bPrint true the pages go straight to the printer; with bPrint
        /// false the preview opens, and printing from it runs the same handlers again.
        /// </summary>
        public void PrintNow(DataTable dt1, string PrinterName, bool bPrint)
        {
            string msg;

            // With no printer installed the page settings used below cannot be read, so the method
            // stops with a message in English and Arabic.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                msg = "No printers installed. You must have a printer installed to preview or print the document." + Environment.NewLine;
                msg += "لا يوجد طابعة مسجلة لديك ،يجب ان تنصب طابعة لكي تتمكن من معاينة وطباعة التقارير.";
                MessageBox.Show(msg, cStructure.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A new document is built on every call, so the event handlers wired below never pile
            // up across calls.
            PrintDocument MyPrintDocument = new PrintDocument();
            PrintPreviewDialog MyPrintPreviewDialog = new PrintPreviewDialog();
            PrintDialog MyPrintDialog = new PrintDialog();


            // When no printer name is given, the user chooses one; cancelling the dialog cancels
            // the preview or print.
            if ((PrinterName == "") || (PrinterName == null))
            {
                // The chosen settings, printer and page setup together, become the document's.
                MyPrintDialog = new PrintDialog();
                if (MyPrintDialog.ShowDialog() != DialogResult.OK) { return; }
                MyPrintDocument.PrinterSettings = MyPrintDialog.PrinterSettings;
            }
            else
            {
                try
                {
                    // The dialog is not shown on this path. Its settings object, which starts on
                    // the default printer, is taken and then pointed at the named printer.
                    MyPrintDocument.PrinterSettings = MyPrintDialog.PrinterSettings;
                    MyPrintDocument.PrinterSettings.PrinterName = PrinterName;
                    // Reading a page setting makes the printer settings resolve now, so an unknown
                    // printer name raises its exception inside this try instead of later during
                    // printing.
                    float check = MyPrintDocument.DefaultPageSettings.PrintableArea.Width;
                }
                catch (Exception ex)
                {
                    // On any failure the error is shown and the user picks a printer instead;
                    // cancelling that dialog ends the call.
                    MessageBox.Show("يوجد خطأ...الرجاء مراجعة اعدادات الطباعة من البرنامج " + Environment.NewLine + ex.Message, "Velvevia ReportMaker", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MyPrintDialog = new PrintDialog();
                    if (MyPrintDialog.ShowDialog() != DialogResult.OK) { return; }
                    MyPrintDocument.PrinterSettings = MyPrintDialog.PrinterSettings;
                }
            }
            // Opening the file fills its control array and file settings; the two false arguments
            // are passed as they stand.
            ReportFile f = new ReportFile(PathFile_Report, false, false);

            if (f.isOpen)
            {
                // The arrays are taken from the file object, and Print_fromUser and the lines
                // below change them in place before drawing.
                TW_Control = f.TW_Control;
                TW_File = f.TW_File;

                // A null table ends the call here, after the printer was already chosen. An empty
                // table still prints one page with the fixed sections, plus the report footer if
                // it fits.
                if (dt1 != null) { dt = dt1; }
                else { return; };

                // Control overrides are applied once per call, after the file is loaded and before
                // any page is drawn, so every pass of this document sees the same changed
                // controls.
                Print_fromUser();

                // Zoom affects only how the preview is shown, not the layout or the printed size.
                if (IsNeedToZoom) { MyPrintPreviewDialog.PrintPreviewControl.Zoom = Zoom; }
                if (isRightToLeftChange) { TW_File.RightToLeft = (short)userRightToLeft; }

                // These heights feed the section positions and the row paging in PrintPage, so
                // changing one moves every section placed after it.
                if (ReportDetailHeight_Change > -1) { TW_File.HeightDetail = ReportDetailHeight_Change; }
                if (ReportHeaderHeight_Change > -1) { TW_File.HeightReportHeader = ReportHeaderHeight_Change; }
                if (PageFooterHeight_Change > -1) { TW_File.HeightPageFooter = PageFooterHeight_Change; }

                // The margin order is top, bottom, left, right, and each value is cast to short.
                if ((userMarginChange != null) && (userMarginChange.Length == 4)) { TW_File.MarginTop = (short)userMarginChange[0]; TW_File.MarginBottom = (short)userMarginChange[1]; TW_File.MarginLeft = (short)userMarginChange[2]; TW_File.MarginRight = (short)userMarginChange[3]; }

                // The file's orientation is the default, and the caller's Landscape replaces it
                // only when IsNeedToLandscape is set.
                MyPrintDocument.DefaultPageSettings.Landscape = TW_File.Landscape;
                if (IsNeedToLandscape)
                {
                    MyPrintDocument.DefaultPageSettings.Landscape = Landscape;
                }

                // Report width and height come from the printer's printable area, in hundredths of
                // an inch, truncated to short. In landscape the area's height is taken as the
                // width and its width as the height, so a printable area of 800 by 1050 gives
                // Width 1050 and Height 800.
                if (MyPrintDocument.DefaultPageSettings.Landscape)
                {
                    TW_File.Width = (short)MyPrintDocument.DefaultPageSettings.PrintableArea.Height;
                    TW_File.Height = (short)MyPrintDocument.DefaultPageSettings.PrintableArea.Width;
                }
                else
                {
                    TW_File.Width = (short)MyPrintDocument.DefaultPageSettings.PrintableArea.Width;
                    TW_File.Height = (short)MyPrintDocument.DefaultPageSettings.PrintableArea.Height;
                }

                // Mono leaves PrintableArea empty; there the paper size gives the page's real size.
                if (TW_File.Height == 0)
                {
                    // With a paper of 850 by 1100 in landscape, Width becomes 1100 and Height
                    // becomes 850, the same swap as above.
                    PaperSize paper = MyPrintDocument.DefaultPageSettings.PaperSize;
                    bool wide = MyPrintDocument.DefaultPageSettings.Landscape;
                    TW_File.Width = (short)(wide ? paper.Height : paper.Width);
                    TW_File.Height = (short)(wide ? paper.Width : paper.Height);
                }

                // The handler is chosen once here. Under Mono the bitmap handler is used, and it
                // hands preview passes straight to the common handler.
                MyPrintDocument.PrintPage += isMono ? new PrintPageEventHandler(MyPrintDocument_PrintPageMono) : new PrintPageEventHandler(MyPrintDocument_PrintPage);
                // BeginPrint must run before the first page because PrintPage carries on from the
                // row, page and section state it resets.
                MyPrintDocument.BeginPrint += new PrintEventHandler(MyPrintDocument_BeginPrint);
                MyPrintDocument.EndPrint += new PrintEventHandler(MyPrintDocument_EndPrint);

                // Continuing paper turns the whole report into one tall page, keeping the printer
                // paper's width. The custom paper length adds one detail height per row, every
                // band height and one extra detail height. For example, 40 rows of 25 with report
                // header 100, report footer 50, page header 30 and page footer 30 give 1000 + 100
                // + 50 + 30 + 30 + 25 = 1235.
                if (TW_File.Paper == 1) // Continuing
                {
                    int TotalNewHeight = dt.Rows.Count * TW_File.HeightDetail + TW_File.HeightReportHeader + TW_File.HeightReportFooter + TW_File.HeightPageHeader + TW_File.HeightPageFooter + TW_File.HeightDetail;
                    PaperSize p = new PaperSize("Velvevia: First custom size", MyPrintDocument.DefaultPageSettings.PaperSize.Width, TotalNewHeight);
                    MyPrintDocument.DefaultPageSettings.PaperSize = p;
                    // The report height follows the new paper, so the detail loop's room, which is
                    // based on Height, covers every row on the first page.
                    TW_File.Height = (short)MyPrintDocument.DefaultPageSettings.PrintableArea.Height;
                    // Mono leaves PrintableArea empty; there the new paper's length is the page's.
                    if (TW_File.Height == 0) { TW_File.Height = (short)TotalNewHeight; }
                }

                // Direct printing still goes through BeginPrint, so IsPrintDenied cancels it there
                // with a warning.
                if (bPrint) { MyPrintDocument.Print(); return; }

                // The window title joins the report title stored in the file with a fixed product
                // name.
                MyPrintPreviewDialog.Text = TW_File.Title + " - Velvevia ReportMaker 2.0";
                MyPrintPreviewDialog.Document = MyPrintDocument;
                MyPrintPreviewDialog.WindowState = FormWindowState.Maximized;
                MyPrintPreviewDialog.FormBorderStyle = FormBorderStyle.None;

                // Showing the preview runs a complete pass of the document to build its pages.
                // Each later print from the preview runs another pass with fresh counters.
                MyPrintPreviewDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Runs at the start of every pass. Resetting the row index, page number and section flags
        /// lets the preview and the printout each draw from the first row; without it, a second
        /// pass would start past the last row. cGet.DateNow is called here with the file's
        /// UmAlQuraCalendar value, once per pass, before any page is drawn.
        /// </summary>
        private void MyPrintDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            cGet.DateNow(TW_File.UmAlQuraCalendar);

            m_Row = 0;
            iPage = 1;
            isPrintDetail = false;
            isPrintReportHeader = false;
            isPrintReportFooter = false;

            // The action is read through Action, so the denial check tells a preview from a
            // printer pass on both runtimes.
            if ((Action(sender, e) == PrintAction.PrintToPrinter) && (IsPrintDenied))
            {
                // Cancelling here stops the pass before any page is drawn.
                e.Cancel = true;
                MessageBox.Show("لا تملك صلاحية لتنفيذ هذا الأمر", cStructure.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// At the end of a pass iPage holds the last page's number. For a three-page report it is
        /// 3, and the first pass stores that as iPageCount for later passes.
        /// </summary>
        private void MyPrintDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (!mPageView)
            {
                iPageCount = iPage;
                mPageView = true;
            }
            // Written on every pass, so IsPrint describes the most recent pass only.
            if (Action(sender, e) == PrintAction.PrintToPrinter) { IsPrint = true; }
            else { IsPrint = false; }
        }

        /// <summary>
        /// Mono is recognised by whether its runtime type can be found, checked once when the class
        /// is first used.
        /// </summary>
        private static readonly bool isMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// The action of a print pass. Mono always answers PrintToFile; there the controller tells
        /// a preview from the printer.
        /// </summary>
        private static PrintAction Action(object sender, PrintEventArgs e)
        {
            if (!isMono) { return e.PrintAction; }
            // The cast assumes the event comes from a PrintDocument, as every handler in this
            // class is wired to one.
            return ((PrintDocument)sender).PrintController.IsPreview ? PrintAction.PrintToPreview : PrintAction.PrintToPrinter;
        }

        /// <summary>
        /// Mono's printer graphics place text in points but shapes in hundredths of an inch, so
        /// there each printed page is drawn on a bitmap of one pixel a unit, as the preview draws,
        /// and sent as one image.
        /// </summary>
        private void MyPrintDocument_PrintPageMono(object sender, PrintPageEventArgs e)
        {
            // Preview passes draw directly, as on other runtimes; only printer passes take the
            // bitmap route.
            if (((PrintDocument)sender).PrintController.IsPreview) { MyPrintDocument_PrintPage(sender, e); return; }
            // The bitmap has one pixel for each page unit, so page bounds of 850 by 1100 give an
            // 850 by 1100 pixel bitmap that the common handler draws on as it does in preview.
            using (Bitmap page = new Bitmap(e.PageBounds.Width, e.PageBounds.Height))
            {
                using (Graphics g = Graphics.FromImage(page))
                {
                    // The replacement arguments carry the page's own margins, bounds and settings,
                    // so positions come out as on the real page while the drawing goes to the
                    // bitmap.
                    PrintPageEventArgs pageArgs = new PrintPageEventArgs(g, e.MarginBounds, e.PageBounds, e.PageSettings);
                    MyPrintDocument_PrintPage(sender, pageArgs);
                    // The common handler sets HasMorePages on the arguments it was given, so the
                    // answer must be copied back to the printer's arguments or printing would stop
                    // after this page.
                    e.HasMorePages = pageArgs.HasMorePages;
                }
                // The finished bitmap is drawn once, stretched over the page bounds from the
                // top-left corner.
                e.Graphics.DrawImage(page, new RectangleF(0, 0, e.PageBounds.Width, e.PageBounds.Height));
            }
        }

        /// <summary>
        /// Draws one page in three parts: the fixed sections, the data rows, then the report
        /// footer. A final check decides whether another page follows, using the row index and
        /// footer flag that persist between calls. Every section uses the same drawing order for a
        /// control: rotation, shadow, background, text, line, image, chart, border, and then the
        /// transform is reset.
        /// </summary>
        private void MyPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // One helper instance per page supplies the shadow geometry, format flags, image
            // sizing and chart bitmap used below.
            cStructure s = new cStructure();
            SolidBrush br;
            Pen mPen;
            RectangleF rect = new RectangleF();
            Rectangle Rect = new Rectangle();

            // Every control's x position is offset by the left margin; the vertical offset changes
            // per section.
            int left = TW_File.MarginLeft;
            int Top = TW_File.MarginTop;
            int m = 0;
            Matrix mx = new Matrix();
            // The whole page is first filled with the report's background colour, given as an ARGB
            // integer.
            e.Graphics.Clear(Color.FromArgb(TW_File.ReportBackColor));

            // Section indexes 0 to 5 are walked in order, drawing each visible control whose
            // Section equals the index. Indexes 3 and 5 are passed over; the data rows and the
            // report footer are drawn by their own code further down.
            for (int i = 0; i < 6; i++)
            {
                // Once isPrintReportHeader is set, index 1 is skipped on every later page of the
                // pass.
                if ((i == 1) && (isPrintReportHeader)) { i++; }
                switch (i)
                {
                    case 3: continue;
                    case 5: continue;
                }
                switch (i)
                {
                    // Each case sets the top of its section. For example, with top margin 40,
                    // report header 100, page footer 50, bottom margin 40 and page height 1100,
                    // the report header starts at 40 and the page footer at 1100 - 50 - 40 = 1010.
                    // The page header starts at 140 on page 1 and at 40 after it.
                    case (int)cStructure.ReportPartition.ReportBack: Top = TW_File.MarginTop; break;
                    case (int)cStructure.ReportPartition.ReportHeader: Top = TW_File.MarginTop; isPrintReportHeader = true; break;
                    case (int)cStructure.ReportPartition.Detail: Top = TW_File.MarginTop + TW_File.HeightReportHeader; break;
                    case (int)cStructure.ReportPartition.PageFooter: Top = TW_File.Height - TW_File.HeightPageFooter - TW_File.MarginBottom; break;
                    // The page header follows the report header on page 1, as the rows do.
                    case (int)cStructure.ReportPartition.PageHeader: Top = TW_File.MarginTop + (iPage == 1 ? TW_File.HeightReportHeader : 0); break;
                }

                // Control positions are relative to their section: Left plus the left margin, and
                // Top plus the section's top. With a left margin of 40, a control at Left 20 and
                // Top 10 in that page footer starts at (60, 1020).
                for (int u = 0; u < TW_File.ControlCount; u++)
                {
                    if (TW_Control[u].Visible)
                    {
                        if ((int)TW_Control[u].Section == i)
                        {
                            // The float rectangle positions text, images and charts; the integer
                            // copy is used for the rectangular border.
                            rect = new RectangleF(TW_Control[u].Left + left, TW_Control[u].Top + Top, TW_Control[u].Width, TW_Control[u].Height);
                            Rect = new Rectangle(TW_Control[u].Left + left, TW_Control[u].Top + Top, TW_Control[u].Width, TW_Control[u].Height);


                            // Lines are never rotated. Other controls turn by Rotate degrees
                            // around the centre of their rectangle, so a control at x 60 with
                            // Width 80 turns about x 100.
                            if ((TW_Control[u].Rotate > 0) && (TW_Control[u].Type != cStructure.ControlType.Line))
                            {
                                float x = TW_Control[u].Left + left + (TW_Control[u].Width / 2);
                                float y = TW_Control[u].Top + Top + (TW_Control[u].Height / 2);

                                PointF c = new PointF(x, y);

                                mx = new Matrix();
                                mx.Reset();

                                mx.RotateAt(TW_Control[u].Rotate, c);
                                // Setting Transform replaces the whole transform, and it is reset
                                // after each control, so rotations never add up from one control
                                // to the next.
                                e.Graphics.Transform = mx;
                                rect = new RectangleF(TW_Control[u].Left + left, TW_Control[u].Top + Top, TW_Control[u].Width, TW_Control[u].Height);
                                Rect = new Rectangle(TW_Control[u].Left + left, TW_Control[u].Top + Top, TW_Control[u].Width, TW_Control[u].Height);
                            }

                            // s.shadow returns the shadow colour at index 0 and four coordinates
                            // after it. For a line they are the two end points, drawn with the
                            // line's width. For other controls they are the position and size of a
                            // filled ellipse or rectangle, drawn before the control's own
                            // background.
                            if (TW_Control[u].Shadow > 0)
                            {
                                if (TW_Control[u].Type == cStructure.ControlType.Line)
                                {
                                    // A line's Width and Height are not a size: the line starts at
                                    // its own Left and Top but ends at Width plus the left margin
                                    // and Height plus the section top. With left margin 40,
                                    // section top 200, Left 10, Top 5, Width 300 and Height 5, it
                                    // runs from (50, 205) to (340, 205).
                                    int[] shLine = s.shadow(TW_Control[u].Shadow, (int)rect.Left, (int)rect.Top, (TW_Control[u].Width + left), TW_Control[u].Height + Top, TW_Control[u].ShadowColor);
                                    mPen = new Pen(Color.FromArgb(shLine[0]), TW_Control[u].LineWidth);
                                    e.Graphics.DrawLine(mPen, shLine[1], shLine[2], shLine[3], shLine[4]);
                                }
                                else
                                {
                                    int[] shArr = s.shadow(TW_Control[u].Shadow, (int)rect.Left, (int)rect.Top, TW_Control[u].Width, TW_Control[u].Height, TW_Control[u].ShadowColor);
                                    br = new SolidBrush(Color.FromArgb(shArr[0]));
                                    if (TW_Control[u].EllipseEnable)
                                    {
                                        e.Graphics.FillEllipse(br, shArr[1], shArr[2], shArr[3], shArr[4]);
                                    }
                                    else
                                    {
                                        e.Graphics.FillRectangle(br, shArr[1], shArr[2], shArr[3], shArr[4]);
                                    }
                                }
                            }

                            // Non-line controls are filled with BackColor1 as an ARGB value; an
                            // alpha of zero gives a fully transparent fill.
                            if (TW_Control[u].Type != cStructure.ControlType.Line)
                            {
                                br = new SolidBrush(Color.FromArgb(TW_Control[u].BackColor1));
                                if (TW_Control[u].EllipseEnable)
                                {
                                    e.Graphics.FillEllipse(br, (int)rect.Left, (int)rect.Top, TW_Control[u].Width, TW_Control[u].Height);
                                }
                                else
                                {
                                    e.Graphics.FillRectangle(br, (int)rect.Left, (int)rect.Top, TW_Control[u].Width, TW_Control[u].Height);
                                }
                            }

                            // Text, FieldText and PageTools controls share one text path. An empty
                            // font name falls back to Arial, and FontStyle is cast directly to the
                            // System.Drawing flags, so 3 means bold and italic.
                            if ((TW_Control[u].Type == cStructure.ControlType.Text) || (TW_Control[u].Type == cStructure.ControlType.FieldText) || (TW_Control[u].Type == cStructure.ControlType.PageTools))
                            {
                                string txt = "";
                                string FontName = "Arial";
                                if (TW_Control[u].FontName != "") { FontName = TW_Control[u].FontName; }
                                Font myFont = new Font(FontName, TW_Control[u].FontSize, (System.Drawing.FontStyle)TW_Control[u].FontStyle);
                                StringFormat stringFormat = new StringFormat();

                                #region Align
                                // The alignment codes are the values of
                                // System.Drawing.ContentAlignment, mapped to vertical and
                                // horizontal StringAlignment. Any other value keeps the top-left
                                // default of a new StringFormat.
                                if (TW_Control[u].TextAlign == 1) //top-left
                                {
                                    stringFormat.LineAlignment = StringAlignment.Near;
                                    stringFormat.Alignment = StringAlignment.Near;
                                }
                                if (TW_Control[u].TextAlign == 2) //top-center
                                {
                                    stringFormat.LineAlignment = StringAlignment.Near;
                                    stringFormat.Alignment = StringAlignment.Center;
                                }
                                if (TW_Control[u].TextAlign == 4) //top-right
                                {
                                    stringFormat.LineAlignment = StringAlignment.Near;
                                    stringFormat.Alignment = StringAlignment.Far;
                                }

                                if (TW_Control[u].TextAlign == 16) //center-left
                                {
                                    stringFormat.LineAlignment = StringAlignment.Center;
                                    stringFormat.Alignment = StringAlignment.Near;
                                }
                                if (TW_Control[u].TextAlign == 32) //center-center
                                {
                                    stringFormat.LineAlignment = StringAlignment.Center;
                                    stringFormat.Alignment = StringAlignment.Center;
                                }
                                if (TW_Control[u].TextAlign == 64) //center-right
                                {
                                    stringFormat.LineAlignment = StringAlignment.Center;
                                    stringFormat.Alignment = StringAlignment.Far;
                                }

                                if (TW_Control[u].TextAlign == 256) //bottom-left
                                {
                                    stringFormat.LineAlignment = StringAlignment.Far;
                                    stringFormat.Alignment = StringAlignment.Near;
                                }
                                if (TW_Control[u].TextAlign == 512) //bottom-center
                                {
                                    stringFormat.LineAlignment = StringAlignment.Far;
                                    stringFormat.Alignment = StringAlignment.Center;
                                }
                                if (TW_Control[u].TextAlign == 1024) //bottom-right
                                {
                                    stringFormat.LineAlignment = StringAlignment.Far;
                                    stringFormat.Alignment = StringAlignment.Far;
                                }
                                #endregion

                                // With FormatFlags 0 the direction is chosen from the control's
                                // RightToLeft, where 2 means take the file-wide value and 1 means
                                // right-to-left. Right-to-left text keeps the default clipping to
                                // its rectangle, while other text gets NoClip and may draw past
                                // its edges. A non-zero FormatFlags is converted by
                                // s.My_FormatFlags, and the direction setting is then not
                                // consulted.
                                int checkRightToLeft;
                                if (TW_Control[u].FormatFlags == 0)
                                {
                                    checkRightToLeft = TW_Control[u].RightToLeft;
                                    if (TW_Control[u].RightToLeft == 2) { checkRightToLeft = TW_File.RightToLeft; }

                                    if (checkRightToLeft == 1)
                                    {
                                        stringFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                                    }
                                    else
                                    {
                                        stringFormat.FormatFlags = StringFormatFlags.NoClip;
                                    }
                                }
                                else
                                {
                                    stringFormat.FormatFlags = s.My_FormatFlags(TW_Control[u].FormatFlags);
                                }

                                // In these fixed sections a FieldText control has no current row,
                                // so it shows its field name as written.
                                if ((TW_Control[u].Text != null) && (TW_Control[u].Type == cStructure.ControlType.Text))
                                {
                                    txt = TW_Control[u].Text.Trim();
                                }
                                if ((TW_Control[u].Field != null) && (TW_Control[u].Type == cStructure.ControlType.FieldText))
                                {
                                    txt = TW_Control[u].Field.Trim();
                                }

                                // PageTools text is chosen from the start of the control's name.
                                // The tests run in this order, so a later, longer prefix overrides
                                // an earlier one: "PageCount2" first matches Page, then PageCount,
                                // and shows the page count, and "DateHijri1" matches Date and then
                                // DateHijri. A PageTools control whose name starts with none of
                                // these draws an empty string.
                                if ((TW_Control[u].Text != null) && (TW_Control[u].Type == cStructure.ControlType.PageTools))
                                {
                                    if ((TW_Control[u].Name.Length >= "Page".Length) && (TW_Control[u].Name.Substring(0, "Page".Length) == "Page"))
                                    {
                                        txt = iPage.ToString();
                                    }
                                    if ((TW_Control[u].Name.Length >= "PageCount".Length) && (TW_Control[u].Name.Substring(0, "PageCount".Length) == "PageCount"))
                                    {
                                        txt = iPageCount.ToString();
                                    }
                                    if ((TW_Control[u].Name.Length >= "Date".Length) && (TW_Control[u].Name.Substring(0, "Date".Length) == "Date"))
                                    {
                                        txt = cStructure.myDate.Date;
                                    }
                                    if ((TW_Control[u].Name.Length >= "DateGregorian".Length) && (TW_Control[u].Name.Substring(0, "DateGregorian".Length) == "DateGregorian"))
                                    {
                                        txt = cStructure.myDate.DateG;
                                    }
                                    if ((TW_Control[u].Name.Length >= "DateHijri".Length) && (TW_Control[u].Name.Substring(0, "DateHijri".Length) == "DateHijri"))
                                    {
                                        txt = cStructure.myDate.DateH;
                                    }
                                    if ((TW_Control[u].Name.Length >= "TimeShort".Length) && (TW_Control[u].Name.Substring(0, "TimeShort".Length) == "TimeShort"))
                                    {
                                        txt = cStructure.myDate.TimeShort;
                                    }
                                    if ((TW_Control[u].Name.Length >= "TimeLong".Length) && (TW_Control[u].Name.Substring(0, "TimeLong".Length) == "TimeLong"))
                                    {
                                        txt = cStructure.myDate.TimeLong;
                                    }
                                    // A name starting with TimeShort24 first matches TimeShort and
                                    // then ends with the TimeLong24 value from myDate.
                                    if ((TW_Control[u].Name.Length >= "TimeShort24".Length) && (TW_Control[u].Name.Substring(0, "TimeShort24".Length) == "TimeShort24"))
                                    {
                                        txt = cStructure.myDate.TimeLong24;
                                    }
                                }
                                // The text is drawn inside the control's rectangle with ForeColor
                                // as an ARGB value, under the rotation set above when there is
                                // one.
                                e.Graphics.DrawString(txt, myFont, new SolidBrush(Color.FromArgb(TW_Control[u].ForeColor)), rect, stringFormat);
                            }

                            // Lines are drawn with ForeColor and LineWidth, from the
                            // section-relative start to the end point worked out for the shadow
                            // above.
                            if (TW_Control[u].Type == cStructure.ControlType.Line)
                            {
                                mPen = new Pen(Color.FromArgb(TW_Control[u].ForeColor), TW_Control[u].LineWidth);
                                e.Graphics.DrawLine(mPen, (int)rect.Left, (int)rect.Top, (TW_Control[u].Width + left), TW_Control[u].Height + Top);
                            }

                            // The stored image is drawn into the rectangle that s.imgSizeMode
                            // returns for the image's size, the control rectangle and
                            // ImageSizeMode. Image controls whose Image is null are passed over.
                            if ((TW_Control[u].Type == cStructure.ControlType.Image) && (TW_Control[u].Image != null))
                            {
                                Bitmap copy = new Bitmap(TW_Control[u].Image, TW_Control[u].Image.Width, TW_Control[u].Image.Height);
                                Bitmap img = s.imgSizeMode_OfBitMap(copy, rect, TW_Control[u].ImageSizeMode, TW_Control[u].BackColor1);
                                e.Graphics.DrawImage(TW_Control[u].Image, s.imgSizeMode(TW_Control[u].Image.Width, TW_Control[u].Image.Height, rect, TW_Control[u].ImageSizeMode));
                                img.Dispose();
                                copy.Dispose();
                            }

                            // The chart is a bitmap built by s.dDrawchart at the control's size in
                            // whole units and stretched into its rectangle; the two string
                            // arguments are passed as they stand.
                            if ((TW_Control[u].Type == cStructure.ControlType.Chart))
                            {
                                e.Graphics.DrawImage(s.dDrawchart((int)rect.Width, (int)rect.Height, "220", "102"), rect);
                            }

                            // The border is drawn last, so it sits on top of the fill, text and
                            // image. A BorderWidth of 0 draws none, and an ellipse control gets an
                            // elliptical border.
                            if (TW_Control[u].Type != cStructure.ControlType.Line)
                            {
                                if (TW_Control[u].BorderWidth > 0)
                                {
                                    mPen = new Pen(Color.FromArgb(TW_Control[u].BorderColor), TW_Control[u].BorderWidth);
                                    if (TW_Control[u].EllipseEnable)
                                    {
                                        e.Graphics.DrawEllipse(mPen, (int)rect.Left, (int)rect.Top, TW_Control[u].Width, TW_Control[u].Height);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawRectangle(mPen, Rect);
                                    }
                                }
                            }
                        }
                        // The transform is reset for every visible control, rotated or not, so no
                        // rotation leaks into the next control or into the row drawing below.
                        e.Graphics.ResetTransform();
                    }
                }
            }

            #region Detail
            // Top is zeroed only so the loop is entered; each pass of the loop sets the row's real
            // top first. TempLastHeight is the page height minus the page footer, the bottom
            // margin and two detail heights. With height 1100, page footer 50, bottom margin 40
            // and rows of 25, it is 960.
            Top = 0;
            int TempLastHeight = TW_File.Height - TW_File.HeightPageFooter - TW_File.MarginBottom - (TW_File.HeightDetail * 2);

            // The test sees the top of the row just drawn, so one more row follows any row that
            // starts above the limit. With rows of 25 starting at 100 and a limit of 960, the rows
            // at 950 and 975 are both drawn, and the loop stops after the row at 975, which ends
            // at 1000, above the page footer at 1010. The two detail heights subtracted above
            // leave room for that last row.
            while (Top < TempLastHeight)
            {
                // Row tops are counted from the top margin and the page header, plus the report
                // header on page 1. m grows by one detail height per row drawn on this page and
                // restarts at 0 on each page.
                if (iPage == 1 && TW_File.HeightReportHeader > 0) { Top = m + TW_File.MarginTop + TW_File.HeightPageHeader + TW_File.HeightReportHeader; }
                else { Top = m + TW_File.MarginTop + TW_File.HeightPageHeader; }

                // When the rows are used up the flag is set and the loop ends. An empty table
                // reaches this on the first row, so no data row is drawn.
                if (m_Row <= (dt.Rows.Count - 1))
                {
                    for (int u = 0; u < TW_File.ControlCount; u++)
                    {
                        // Controls of the Detail section are drawn once per row at the row's top,
                        // with the same steps as the fixed sections. The differences are that
                        // FieldText reads the current row and FieldImage controls are drawn.
                        if (TW_Control[u].Visible)
                        {
                            if (TW_Control[u].Section == cStructure.ReportPartition.Detail)
                            {
                                rect = new RectangleF(TW_Control[u].Left + left, TW_Control[u].Top + Top, TW_Control[u].Width, TW_Control[u].Height);
                                Rect = new Rectangle(TW_Control[u].Left + left, TW_Control[u].Top + Top, TW_Control[u].Width, TW_Control[u].Height);


                                if ((TW_Control[u].Rotate > 0) && (TW_Control[u].Type != cStructure.ControlType.Line))
                                {
                                    float x = TW_Control[u].Left + left + (TW_Control[u].Width / 2);
                                    float y = TW_Control[u].Top + Top + (TW_Control[u].Height / 2);

                                    PointF c = new PointF(x, y);

                                    mx = new Matrix();
                                    mx.Reset();

                                    mx.RotateAt(TW_Control[u].Rotate, c);
                                    e.Graphics.Transform = mx;
                                    rect = new RectangleF(TW_Control[u].Left + left, TW_Control[u].Top + Top, TW_Control[u].Width, TW_Control[u].Height);
                                    Rect = new Rectangle(TW_Control[u].Left + left, TW_Control[u].Top + Top, TW_Control[u].Width, TW_Control[u].Height);
                                }

                                if (TW_Control[u].Shadow > 0)
                                {
                                    if (TW_Control[u].Type == cStructure.ControlType.Line)
                                    {
                                        int[] shLine = s.shadow(TW_Control[u].Shadow, (int)rect.Left, (int)rect.Top, (TW_Control[u].Width + left), TW_Control[u].Height + Top, TW_Control[u].ShadowColor);
                                        mPen = new Pen(Color.FromArgb(shLine[0]), TW_Control[u].LineWidth);
                                        e.Graphics.DrawLine(mPen, shLine[1], shLine[2], shLine[3], shLine[4]);
                                    }
                                    else
                                    {
                                        int[] shArr = s.shadow(TW_Control[u].Shadow, (int)rect.Left, (int)rect.Top, TW_Control[u].Width, TW_Control[u].Height, TW_Control[u].ShadowColor);
                                        br = new SolidBrush(Color.FromArgb(shArr[0]));
                                        if (TW_Control[u].EllipseEnable)
                                        {
                                            e.Graphics.FillEllipse(br, shArr[1], shArr[2], shArr[3], shArr[4]);
                                        }
                                        else
                                        {
                                            e.Graphics.FillRectangle(br, shArr[1], shArr[2], shArr[3], shArr[4]);
                                        }
                                    }
                                }

                                if (TW_Control[u].Type != cStructure.ControlType.Line)
                                {
                                    br = new SolidBrush(Color.FromArgb(TW_Control[u].BackColor1));
                                    if (TW_Control[u].EllipseEnable)
                                    {
                                        e.Graphics.FillEllipse(br, (int)rect.Left, (int)rect.Top, TW_Control[u].Width, TW_Control[u].Height);
                                    }
                                    else
                                    {
                                        e.Graphics.FillRectangle(br, (int)rect.Left, (int)rect.Top, TW_Control[u].Width, TW_Control[u].Height);
                                    }
                                }

                                if ((TW_Control[u].Type == cStructure.ControlType.Text) || (TW_Control[u].Type == cStructure.ControlType.FieldText) || (TW_Control[u].Type == cStructure.ControlType.PageTools))
                                {
                                    string txt = "";
                                    string FontName = "Arial";
                                    if (TW_Control[u].FontName != "") { FontName = TW_Control[u].FontName; }
                                    Font myFont = new Font(FontName, TW_Control[u].FontSize, (System.Drawing.FontStyle)TW_Control[u].FontStyle);
                                    StringFormat stringFormat = new StringFormat();

                                    #region Align
                                    if (TW_Control[u].TextAlign == 1) //top-left
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Near;
                                        stringFormat.Alignment = StringAlignment.Near;
                                    }
                                    if (TW_Control[u].TextAlign == 2) //top-center
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Near;
                                        stringFormat.Alignment = StringAlignment.Center;
                                    }
                                    if (TW_Control[u].TextAlign == 4) //top-right
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Near;
                                        stringFormat.Alignment = StringAlignment.Far;
                                    }

                                    if (TW_Control[u].TextAlign == 16) //center-left
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Center;
                                        stringFormat.Alignment = StringAlignment.Near;
                                    }
                                    if (TW_Control[u].TextAlign == 32) //center-center
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Center;
                                        stringFormat.Alignment = StringAlignment.Center;
                                    }
                                    if (TW_Control[u].TextAlign == 64) //center-right
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Center;
                                        stringFormat.Alignment = StringAlignment.Far;
                                    }

                                    if (TW_Control[u].TextAlign == 256) //bottom-left
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Far;
                                        stringFormat.Alignment = StringAlignment.Near;
                                    }
                                    if (TW_Control[u].TextAlign == 512) //bottom-center
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Far;
                                        stringFormat.Alignment = StringAlignment.Center;
                                    }
                                    if (TW_Control[u].TextAlign == 1024) //bottom-right
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Far;
                                        stringFormat.Alignment = StringAlignment.Far;
                                    }
                                    #endregion

                                    int checkRightToLeft;
                                    if (TW_Control[u].FormatFlags == 0)
                                    {
                                        checkRightToLeft = TW_Control[u].RightToLeft;
                                        if (TW_Control[u].RightToLeft == 2) { checkRightToLeft = TW_File.RightToLeft; }

                                        if (checkRightToLeft == 1)
                                        {
                                            stringFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                                        }
                                        else
                                        {
                                            stringFormat.FormatFlags = StringFormatFlags.NoClip;
                                        }
                                    }
                                    else
                                    {
                                        stringFormat.FormatFlags = s.My_FormatFlags(TW_Control[u].FormatFlags);
                                    }

                                    if ((TW_Control[u].Text != null) && (TW_Control[u].Type == cStructure.ControlType.Text))
                                    {
                                        txt = TW_Control[u].Text.Trim();
                                    }
                                    if ((TW_Control[u].Field != null) && (TW_Control[u].Type == cStructure.ControlType.FieldText))
                                    {
                                        // The column is looked up by the trimmed field name in the
                                        // current row. A name with no such column throws out of
                                        // this handler, and a DBNull value prints as an empty
                                        // string.
                                        txt = dt.Rows[m_Row][TW_Control[u].Field.Trim()].ToString();
                                    }

                                    // PageTools controls inside a row use the same name prefixes
                                    // as above, so every row on a page shows the same page number,
                                    // date or time.
                                    if ((TW_Control[u].Text != null) && (TW_Control[u].Type == cStructure.ControlType.PageTools))
                                    {
                                        if ((TW_Control[u].Name.Length >= "Page".Length) && (TW_Control[u].Name.Substring(0, "Page".Length) == "Page"))
                                        {
                                            txt = iPage.ToString();
                                        }
                                        if ((TW_Control[u].Name.Length >= "PageCount".Length) && (TW_Control[u].Name.Substring(0, "PageCount".Length) == "PageCount"))
                                        {
                                            txt = iPageCount.ToString();
                                        }
                                        if ((TW_Control[u].Name.Length >= "Date".Length) && (TW_Control[u].Name.Substring(0, "Date".Length) == "Date"))
                                        {
                                            txt = cStructure.myDate.Date;
                                        }
                                        if ((TW_Control[u].Name.Length >= "DateGregorian".Length) && (TW_Control[u].Name.Substring(0, "DateGregorian".Length) == "DateGregorian"))
                                        {
                                            txt = cStructure.myDate.DateG;
                                        }
                                        if ((TW_Control[u].Name.Length >= "DateHijri".Length) && (TW_Control[u].Name.Substring(0, "DateHijri".Length) == "DateHijri"))
                                        {
                                            txt = cStructure.myDate.DateH;
                                        }
                                        if ((TW_Control[u].Name.Length >= "TimeShort".Length) && (TW_Control[u].Name.Substring(0, "TimeShort".Length) == "TimeShort"))
                                        {
                                            txt = cStructure.myDate.TimeShort;
                                        }
                                        if ((TW_Control[u].Name.Length >= "TimeLong".Length) && (TW_Control[u].Name.Substring(0, "TimeLong".Length) == "TimeLong"))
                                        {
                                            txt = cStructure.myDate.TimeLong;
                                        }
                                        if ((TW_Control[u].Name.Length >= "TimeShort24".Length) && (TW_Control[u].Name.Substring(0, "TimeShort24".Length) == "TimeShort24"))
                                        {
                                            txt = cStructure.myDate.TimeLong24;
                                        }
                                    }
                                    e.Graphics.DrawString(txt, myFont, new SolidBrush(Color.FromArgb(TW_Control[u].ForeColor)), rect, stringFormat);
                                }

                                // The end point here adds the row's top, so a line in the detail
                                // section is repeated under every row.
                                if (TW_Control[u].Type == cStructure.ControlType.Line)
                                {
                                    mPen = new Pen(Color.FromArgb(TW_Control[u].ForeColor), TW_Control[u].LineWidth);
                                    e.Graphics.DrawLine(mPen, (int)rect.Left, (int)rect.Top, (TW_Control[u].Width + left), TW_Control[u].Height + Top);
                                }

                                if ((TW_Control[u].Type == cStructure.ControlType.Image) && (TW_Control[u].Image != null))
                                {
                                    // A stored image in the detail section is repeated on every
                                    // row, placed at that row's top.
                                    Bitmap copy = new Bitmap(TW_Control[u].Image, TW_Control[u].Image.Width, TW_Control[u].Image.Height);
                                    Bitmap img = s.imgSizeMode_OfBitMap(copy, rect, TW_Control[u].ImageSizeMode, TW_Control[u].BackColor1);
                                    e.Graphics.DrawImage(TW_Control[u].Image, s.imgSizeMode(TW_Control[u].Image.Width, TW_Control[u].Image.Height, rect, TW_Control[u].ImageSizeMode));
                                    img.Dispose();
                                    copy.Dispose();
                                }

                                // A FieldImage control is skipped when its cell is DBNull.
                                // Otherwise the cell must hold a byte array, which is decoded as
                                // an image, fitted by s.imgSizeMode_OfBitMap with BackColor1, and
                                // drawn into the rectangle from s.imgSizeMode. Unlike FieldText,
                                // the field name is used without trimming.
                                if ((TW_Control[u].Type == cStructure.ControlType.FieldImage) && (!DBNull.Value.Equals(dt.Rows[m_Row][TW_Control[u].Field])))
                                {
                                    byte[] by = (byte[])dt.Rows[m_Row][TW_Control[u].Field];
                                    System.IO.MemoryStream ms = new System.IO.MemoryStream(by);
                                    System.Drawing.Image im = System.Drawing.Image.FromStream(ms);

                                    Bitmap copy = new Bitmap(im, im.Width, im.Height);
                                    Bitmap img = s.imgSizeMode_OfBitMap(copy, rect, TW_Control[u].ImageSizeMode, TW_Control[u].BackColor1);
                                    e.Graphics.DrawImage(img, s.imgSizeMode(img.Width, img.Height, rect, TW_Control[u].ImageSizeMode));
                                    // The stream is disposed last because an image loaded from a
                                    // stream needs that stream for as long as the image is in use.
                                    img.Dispose();
                                    copy.Dispose();
                                    im.Dispose();
                                    ms.Dispose();
                                }

                                if ((TW_Control[u].Type == cStructure.ControlType.Chart))
                                {
                                    e.Graphics.DrawImage(s.dDrawchart((int)rect.Width, (int)rect.Height, "220", "102"), rect);
                                }

                                if (TW_Control[u].Type != cStructure.ControlType.Line)
                                {
                                    if (TW_Control[u].BorderWidth > 0)
                                    {
                                        mPen = new Pen(Color.FromArgb(TW_Control[u].BorderColor), TW_Control[u].BorderWidth);
                                        if (TW_Control[u].EllipseEnable)
                                        {
                                            e.Graphics.DrawEllipse(mPen, (int)rect.Left, (int)rect.Top, TW_Control[u].Width, TW_Control[u].Height);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawRectangle(mPen, Rect);
                                        }
                                    }
                                }
                            }
                            e.Graphics.ResetTransform();
                        }
                    }
                }
                else { isPrintDetail = true; break; }

                // Each drawn row moves the next row down by one detail height.
                m = m + TW_File.HeightDetail;

                // m_Row moves on to the next row. It can reach dt.Rows.Count, which the check
                // above and the paging at the end treat as all rows drawn.
                if (dt.Rows.Count > 0) { m_Row += 1; }
            }
            #endregion

            #region ReportFooter
            // The report footer comes only after every row is drawn, and only when it has a
            // height. It starts right below the last row on this page, and TempLastHeight is
            // reused as the room left between that point and the page footer. For example, page
            // height 1100, page header 60, page footer 50, margins of 40 and 40, and 12 rows of 25
            // (m 300) leave 1100 - 60 - 50 - 300 - 40 - 40 = 610.
            if ((TW_File.HeightReportFooter > 0) && (isPrintDetail))
            {
                if (iPage == 1 && TW_File.HeightReportHeader > 0)
                {
                    Top = m + TW_File.MarginTop + TW_File.HeightPageHeader + TW_File.HeightReportHeader;
                    TempLastHeight = TW_File.Height - TW_File.HeightPageHeader - TW_File.HeightPageFooter - m - TW_File.MarginTop - TW_File.MarginBottom - TW_File.HeightReportHeader;
                    // On continuing paper, the footer's own height is added back to the room on
                    // page 1, since that single page was sized to include it.
                    if (TW_File.Paper == 1) { TempLastHeight += TW_File.HeightReportFooter; }
                }
                else
                {
                    Top = m + TW_File.MarginTop + TW_File.HeightPageHeader;
                    TempLastHeight = TW_File.Height - TW_File.HeightPageHeader - TW_File.HeightPageFooter - m - TW_File.MarginTop - TW_File.MarginBottom;
                }

                // The footer must fit strictly inside that room. When it does not, it is skipped
                // here and the paging step below adds a page on which no row is drawn, so the
                // footer starts right under the page header.
                if (TW_File.HeightReportFooter < TempLastHeight)
                {
                    // Footer controls use the same drawing steps as the other sections, except
                    // that FieldText controls get no text here and FieldImage controls are not
                    // drawn.
                    for (int u = 0; u < TW_File.ControlCount; u++)
                    {
                        if (TW_Control[u].Visible)
                        {
                            if (TW_Control[u].Section == cStructure.ReportPartition.ReportFooter)
                            {
                                rect = new RectangleF(TW_Control[u].Left + left, TW_Control[u].Top + Top, TW_Control[u].Width, TW_Control[u].Height);
                                Rect = new Rectangle(TW_Control[u].Left + left, TW_Control[u].Top + Top, TW_Control[u].Width, TW_Control[u].Height);

                                if ((TW_Control[u].Rotate > 0) && (TW_Control[u].Type != cStructure.ControlType.Line))
                                {
                                    float x = TW_Control[u].Left + left + (TW_Control[u].Width / 2);
                                    float y = TW_Control[u].Top + Top + (TW_Control[u].Height / 2);

                                    PointF c = new PointF(x, y);

                                    mx = new Matrix();
                                    mx.Reset();

                                    mx.RotateAt(TW_Control[u].Rotate, c);
                                    e.Graphics.Transform = mx;
                                    rect = new RectangleF(TW_Control[u].Left + left, TW_Control[u].Top + Top, TW_Control[u].Width, TW_Control[u].Height);
                                    Rect = new Rectangle(TW_Control[u].Left + left, TW_Control[u].Top + Top, TW_Control[u].Width, TW_Control[u].Height);
                                }

                                if (TW_Control[u].Shadow > 0)
                                {
                                    if (TW_Control[u].Type == cStructure.ControlType.Line)
                                    {
                                        int[] shLine = s.shadow(TW_Control[u].Shadow, (int)rect.Left, (int)rect.Top, (TW_Control[u].Width + left), TW_Control[u].Height + Top, TW_Control[u].ShadowColor);
                                        mPen = new Pen(Color.FromArgb(shLine[0]), TW_Control[u].LineWidth);
                                        e.Graphics.DrawLine(mPen, shLine[1], shLine[2], shLine[3], shLine[4]);
                                    }
                                    else
                                    {
                                        int[] shArr = s.shadow(TW_Control[u].Shadow, (int)rect.Left, (int)rect.Top, TW_Control[u].Width, TW_Control[u].Height, TW_Control[u].ShadowColor);
                                        br = new SolidBrush(Color.FromArgb(shArr[0]));
                                        if (TW_Control[u].EllipseEnable)
                                        {
                                            e.Graphics.FillEllipse(br, shArr[1], shArr[2], shArr[3], shArr[4]);
                                        }
                                        else
                                        {
                                            e.Graphics.FillRectangle(br, shArr[1], shArr[2], shArr[3], shArr[4]);
                                        }
                                    }
                                }

                                if (TW_Control[u].Type != cStructure.ControlType.Line)
                                {
                                    br = new SolidBrush(Color.FromArgb(TW_Control[u].BackColor1));
                                    if (TW_Control[u].EllipseEnable)
                                    {
                                        e.Graphics.FillEllipse(br, (int)rect.Left, (int)rect.Top, TW_Control[u].Width, TW_Control[u].Height);
                                    }
                                    else
                                    {
                                        e.Graphics.FillRectangle(br, (int)rect.Left, (int)rect.Top, TW_Control[u].Width, TW_Control[u].Height);
                                    }
                                }

                                if ((TW_Control[u].Type == cStructure.ControlType.Text) || (TW_Control[u].Type == cStructure.ControlType.FieldText) || (TW_Control[u].Type == cStructure.ControlType.PageTools))
                                {
                                    string txt = "";
                                    string FontName = "Arial";
                                    if (TW_Control[u].FontName != "") { FontName = TW_Control[u].FontName; }
                                    Font myFont = new Font(FontName, TW_Control[u].FontSize, (System.Drawing.FontStyle)TW_Control[u].FontStyle);
                                    StringFormat stringFormat = new StringFormat();

                                    #region Align
                                    if (TW_Control[u].TextAlign == 1) //top-left
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Near;
                                        stringFormat.Alignment = StringAlignment.Near;
                                    }
                                    if (TW_Control[u].TextAlign == 2) //top-center
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Near;
                                        stringFormat.Alignment = StringAlignment.Center;
                                    }
                                    if (TW_Control[u].TextAlign == 4) //top-right
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Near;
                                        stringFormat.Alignment = StringAlignment.Far;
                                    }

                                    if (TW_Control[u].TextAlign == 16) //center-left
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Center;
                                        stringFormat.Alignment = StringAlignment.Near;
                                    }
                                    if (TW_Control[u].TextAlign == 32) //center-center
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Center;
                                        stringFormat.Alignment = StringAlignment.Center;
                                    }
                                    if (TW_Control[u].TextAlign == 64) //center-right
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Center;
                                        stringFormat.Alignment = StringAlignment.Far;
                                    }

                                    if (TW_Control[u].TextAlign == 256) //bottom-left
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Far;
                                        stringFormat.Alignment = StringAlignment.Near;
                                    }
                                    if (TW_Control[u].TextAlign == 512) //bottom-center
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Far;
                                        stringFormat.Alignment = StringAlignment.Center;
                                    }
                                    if (TW_Control[u].TextAlign == 1024) //bottom-right
                                    {
                                        stringFormat.LineAlignment = StringAlignment.Far;
                                        stringFormat.Alignment = StringAlignment.Far;
                                    }
                                    #endregion

                                    int checkRightToLeft;
                                    if (TW_Control[u].FormatFlags == 0)
                                    {
                                        checkRightToLeft = TW_Control[u].RightToLeft;
                                        if (TW_Control[u].RightToLeft == 2) { checkRightToLeft = TW_File.RightToLeft; }

                                        if (checkRightToLeft == 1)
                                        {
                                            stringFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                                        }
                                        else
                                        {
                                            stringFormat.FormatFlags = StringFormatFlags.NoClip;
                                        }
                                    }
                                    else
                                    {
                                        stringFormat.FormatFlags = s.My_FormatFlags(TW_Control[u].FormatFlags);
                                    }

                                    if ((TW_Control[u].Text != null) && (TW_Control[u].Type == cStructure.ControlType.Text))
                                    {
                                        txt = TW_Control[u].Text.Trim();
                                    }

                                    if ((TW_Control[u].Text != null) && (TW_Control[u].Type == cStructure.ControlType.PageTools))
                                    {
                                        if ((TW_Control[u].Name.Length >= "Page".Length) && (TW_Control[u].Name.Substring(0, "Page".Length) == "Page"))
                                        {
                                            txt = iPage.ToString();
                                        }
                                        if ((TW_Control[u].Name.Length >= "PageCount".Length) && (TW_Control[u].Name.Substring(0, "PageCount".Length) == "PageCount"))
                                        {
                                            txt = iPageCount.ToString();
                                        }
                                        if ((TW_Control[u].Name.Length >= "Date".Length) && (TW_Control[u].Name.Substring(0, "Date".Length) == "Date"))
                                        {
                                            txt = cStructure.myDate.Date;
                                        }
                                        if ((TW_Control[u].Name.Length >= "DateGregorian".Length) && (TW_Control[u].Name.Substring(0, "DateGregorian".Length) == "DateGregorian"))
                                        {
                                            txt = cStructure.myDate.DateG;
                                        }
                                        if ((TW_Control[u].Name.Length >= "DateHijri".Length) && (TW_Control[u].Name.Substring(0, "DateHijri".Length) == "DateHijri"))
                                        {
                                            txt = cStructure.myDate.DateH;
                                        }
                                        if ((TW_Control[u].Name.Length >= "TimeShort".Length) && (TW_Control[u].Name.Substring(0, "TimeShort".Length) == "TimeShort"))
                                        {
                                            txt = cStructure.myDate.TimeShort;
                                        }
                                        if ((TW_Control[u].Name.Length >= "TimeLong".Length) && (TW_Control[u].Name.Substring(0, "TimeLong".Length) == "TimeLong"))
                                        {
                                            txt = cStructure.myDate.TimeLong;
                                        }
                                        if ((TW_Control[u].Name.Length >= "TimeShort24".Length) && (TW_Control[u].Name.Substring(0, "TimeShort24".Length) == "TimeShort24"))
                                        {
                                            txt = cStructure.myDate.TimeLong24;
                                        }
                                    }
                                    e.Graphics.DrawString(txt, myFont, new SolidBrush(Color.FromArgb(TW_Control[u].ForeColor)), rect, stringFormat);
                                }

                                if (TW_Control[u].Type == cStructure.ControlType.Line)
                                {
                                    mPen = new Pen(Color.FromArgb(TW_Control[u].ForeColor), TW_Control[u].LineWidth);
                                    // Footer lines end relative to the footer's top, which is the
                                    // point right below the last row.
                                    e.Graphics.DrawLine(mPen, (int)rect.Left, (int)rect.Top, (TW_Control[u].Width + left), TW_Control[u].Height + Top);
                                }

                                if ((TW_Control[u].Type == cStructure.ControlType.Image) && (TW_Control[u].Image != null))
                                {
                                    Bitmap copy = new Bitmap(TW_Control[u].Image, TW_Control[u].Image.Width, TW_Control[u].Image.Height);
                                    Bitmap img = s.imgSizeMode_OfBitMap(copy, rect, TW_Control[u].ImageSizeMode, TW_Control[u].BackColor1);
                                    e.Graphics.DrawImage(TW_Control[u].Image, s.imgSizeMode(TW_Control[u].Image.Width, TW_Control[u].Image.Height, rect, TW_Control[u].ImageSizeMode));
                                    img.Dispose();
                                    copy.Dispose();
                                }

                                if ((TW_Control[u].Type == cStructure.ControlType.Chart))
                                {
                                    e.Graphics.DrawImage(s.dDrawchart((int)rect.Width, (int)rect.Height, "220", "102"), rect);
                                }

                                if (TW_Control[u].Type != cStructure.ControlType.Line)
                                {
                                    if (TW_Control[u].BorderWidth > 0)
                                    {
                                        mPen = new Pen(Color.FromArgb(TW_Control[u].BorderColor), TW_Control[u].BorderWidth);
                                        if (TW_Control[u].EllipseEnable)
                                        {
                                            e.Graphics.DrawEllipse(mPen, (int)rect.Left, (int)rect.Top, TW_Control[u].Width, TW_Control[u].Height);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawRectangle(mPen, Rect);
                                        }
                                    }
                                }
                            }
                            e.Graphics.ResetTransform();
                        }
                    }
                    // Set only after the footer has been drawn, which stops the paging step from
                    // adding another page for it.
                    isPrintReportFooter = true;
                }
            }

            #endregion


            // With an empty table no further page is requested, so the pass ends after one page.
            // Otherwise, rows still waiting give another page, and once all rows are drawn, a
            // footer that has not been printed yet gives one more. HasMorePages stays false in
            // every other case, which ends the pass.
            if (dt.Rows.Count > 0)
            {
                if (m_Row < dt.Rows.Count)
                {
                    // The page number is raised only when another page follows, so iPage ends the
                    // pass equal to the number of pages drawn, which EndPrint relies on.
                    iPage += 1;
                    e.HasMorePages = true;
                }
                else
                {
                    // Rows can run out exactly at the bottom of a page without the detail loop
                    // reaching its break, which leaves the flag false. Setting it here lets the
                    // next page draw the footer.
                    isPrintDetail = true;
                    if ((!isPrintReportFooter) && (TW_File.HeightReportFooter > 0))
                    {
                        iPage += 1;
                        e.HasMorePages = true;
                    }
                }
            }
        }
    }
}
