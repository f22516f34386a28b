/*
 * A static helper class for a Windows Forms program. It holds list-box item wrappers that show a
 * title while carrying a string and/or long key, and it checks and formats Gregorian and Hijri
 * dates as "yyyy/MM/dd" strings or yyyyMMdd integers. It also converts whole numbers to Arabic
 * words, looks up day and month names, does date arithmetic, sets the system clock through
 * kernel32, and checks and formats IPv4 strings. The methods keep no shared state. Number-to-words
 * runs through Calderix_GetStringFromNumber, which splits the integer into three-digit groups and
 * hands each group to Calderix_GetStringFromNumberChild. Some methods report failure by showing a
 * MessageBox and returning an empty string or zero, so callers must check for those values.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Holds only static methods, nested types and one constant, so nothing here needs an instance.
/// </summary>
internal class cVelveviaCode
{
    /// <summary>
    /// Eight 16-bit fields that are marshalled in declaration order, matching the Win32 SYSTEMTIME
    /// layout that SetSystemTime reads; reordering them would set the wrong clock parts.
    /// </summary>
    public struct Calderix_SystemTime
    {
        public short wYear;
        public short wMonth;
        public short wDayOfWeek;
        public short wDay;
        public short wHour;
        public short wMinute;
        public short wSecond;
        public short wMilliseconds;
    }

    /// <summary>
    /// List or combo box item whose ToString returns Title, so the control displays the title while
    /// the string key stays reachable through Value.
    /// </summary>
    public class MyListBox_String
    {
        private string myValue;
        private string myTitle;

        public MyListBox_String(string strTitle, string strValue)
        {
            myValue = strValue;
            myTitle = strTitle;
        }

        public string Value
        {
            get
            {
                return myValue;
            }
        }

        public string Title
        {
            get
            {
                return myTitle;
            }
        }

        override public string ToString()
        {
            return Title;
        }
    }
    /// <summary>
    /// Same pattern as MyListBox_String but carries a long ID; the control shows Title.
    /// </summary>
    public class MyListBox_Long
    {
        private long myID;
        private string myTitle;
        public MyListBox_Long(string strTitle, long iID)
        {
            myID = iID;
            myTitle = strTitle;
        }

        public long ID
        {
            get
            {
                return myID;
            }
        }

        public string Title
        {
            get
            {
                return myTitle;
            }
        }

        override public string ToString()
        {
            return Title;
        }
    }
    /// <summary>
    /// Carries both a string key and a long ID behind a displayed Title.
    /// </summary>
    public class MyListBox_String_Long
    {
        private string myValue;
        private string myTitle;
        private long myID;

        public MyListBox_String_Long(string strTitle, string strValue, long intID)
        {
            myValue = strValue;
            myTitle = strTitle;
            myID = intID;
        }

        public string Value
        {
            get
            {
                return myValue;
            }
        }

        public long ID
        {
            get
            {
                return myID;
            }
        }

        public string Title
        {
            get
            {
                return myTitle;
            }
        }

        override public string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// Byte size of Calderix_SystemTime: eight 16-bit fields at 2 bytes each gives 16.
    /// </summary>
    public const int Calderix_SystemTime_Size = 16;

    /// <summary>
    /// SetSystemTime takes the struct by pointer, hence ref; a nonzero int result means success,
    /// and SetLastError lets Marshal.GetLastWin32Error report the reason after a failure.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    static extern int SetSystemTime(ref Calderix_SystemTime lpSystemTime);

    /// <summary>
    /// Normalises Gregorian date parts into "yyyy/MM/dd". The day is clamped to 1..31 and the month
    /// to 1..12, then both are zero-padded; the year is neither clamped nor padded, and month
    /// length is not checked. Example: ("2023","2","45") gives "2023/02/31".
    /// </summary>
    public static string Calderix_CheckDate_Return(string Y_Date,string M_Date,string D_Date)
    {
        // The Convert.ToInt16 round trip strips leading zeros, so "05" becomes "5" and the later
        // padding yields exactly two digits; non-numeric text throws FormatException and values
        // outside Int16 throw OverflowException.
        Y_Date = System.Convert.ToString( System.Convert.ToInt16( Y_Date));
        M_Date = System.Convert.ToString(System.Convert.ToInt16(M_Date));
        D_Date = System.Convert.ToString(System.Convert.ToInt16(D_Date));
            if (int.Parse(D_Date) > 31) { D_Date = "31"; }
            if (int.Parse(D_Date) < 1) { D_Date = "1"; }
            if (int.Parse(M_Date) > 12) { M_Date = "12"; }
            if (int.Parse(M_Date) < 1) { M_Date = "1"; }
            if (System.Convert.ToInt16(D_Date) < 10) { D_Date = "0" + D_Date; }
            if (System.Convert.ToInt16(M_Date) < 10) { M_Date = "0" + M_Date; }
            return (Y_Date + "/" + M_Date + "/" + D_Date);
    }

    /// <summary>
    /// Same steps and same result as Calderix_CheckDate_Return.
    /// </summary>
    public static string Calderix_CheckDateG_Return(string Y_Date, string M_Date, string D_Date)
    {
        Y_Date = System.Convert.ToString(System.Convert.ToInt16(Y_Date));
        M_Date = System.Convert.ToString(System.Convert.ToInt16(M_Date));
        D_Date = System.Convert.ToString(System.Convert.ToInt16(D_Date));
        if (int.Parse(D_Date) > 31) { D_Date = "31"; }
        if (int.Parse(D_Date) < 1) { D_Date = "1"; }
        if (int.Parse(M_Date) > 12) { M_Date = "12"; }
        if (int.Parse(M_Date) < 1) { M_Date = "1"; }
        if (System.Convert.ToInt16(D_Date) < 10) { D_Date = "0" + D_Date; }
        if (System.Convert.ToInt16(M_Date) < 10) { M_Date = "0" + M_Date; }
        return (Y_Date + "/" + M_Date + "/" + D_Date);
    }

    /// <summary>
    /// Same clamping and padding as Calderix_CheckDateG_Return, but it concatenates the parts into
    /// one integer. Example: ("2023","2","5") gives 20230205; a two-digit year "23" gives 230205.
    /// </summary>
    public static int Calderix_CheckDateG_Return_int(string Y_Date, string M_Date, string D_Date)
    {
        Y_Date = System.Convert.ToString(System.Convert.ToInt16(Y_Date));
        M_Date = System.Convert.ToString(System.Convert.ToInt16(M_Date));
        D_Date = System.Convert.ToString(System.Convert.ToInt16(D_Date));
        if (int.Parse(D_Date) > 31) { D_Date = "31"; }
        if (int.Parse(D_Date) < 1) { D_Date = "1"; }
        if (int.Parse(M_Date) > 12) { M_Date = "12"; }
        if (int.Parse(M_Date) < 1) { M_Date = "1"; }
        if (System.Convert.ToInt16(D_Date) < 10) { D_Date = "0" + D_Date; }
        if (System.Convert.ToInt16(M_Date) < 10) { M_Date = "0" + M_Date; }
        return ( int.Parse(Y_Date+M_Date+D_Date));
    }

    /// <summary>
    /// Turns a minute count into "HH:mm". Example: 135 gives hour 2 and minute 15, so "02:15"; 45
    /// takes the else branch and gives "00:45". Hours are not capped, so 6000 gives "100:00".
    /// </summary>
    public static string Calderix_Get_ShortTime(int iMinute)
    {
        double iHour, iMin;
        double doMinute = iMinute;
        if (doMinute > 59) {
            iHour = Math.Floor(doMinute / 60);
            iMin = doMinute % 60; 
        } else {
            iHour = 0;
            iMin = doMinute;
        }
        // Whole doubles print without a decimal point, so the length checks only decide whether a
        // single leading zero is added.
        string aHour = iHour.ToString(), aMinute = iMin.ToString();
        if (aHour.Length < 2) {
            aHour = "0" + aHour;
        }
        if (aMinute.Length < 2) {
            aMinute = "0" + aMinute;
        }
        return aHour + ":" + aMinute;
    }
    /// <summary>
    /// Writes one group of up to three digits as Arabic words, reading the digits from the right
    /// with Substring; digits above the hundreds are ignored. The result is joined as hundreds,
    /// joiner, units, joiner, tens, because in Arabic the units come before the tens. Example: 125
    /// gives the hundred word, " و", the word for five, " و", then the word for twenty. An input of
    /// 0 gives an empty string.
    /// </summary>
    public static string Calderix_GetStringFromNumberChild(System.Int16 Number)
    {
        string NumberValue = Number.ToString();

        string Yuhosed = "";

        string AsharatConnected = "";

        string John = "";
        string PointName = "";
        string Salata = "";

        // Reached only with three or more characters; Salata is the joiner between the hundreds
        // and the rest.
        if (NumberValue.Length > 2)
        {
            Salata = " و";
            // The hundreds digit sits third from the right; a 0 there clears both the word and its
            // joiner.
            string LastFirst = NumberValue.Substring(NumberValue.Length - 2 - 1, 1);
            switch (LastFirst)
            {
                case "0":
                    John = "";
                    Salata = "";
                    break;
                case "1":
                    John = "مئة";
                    break;
                case "2":
                    John = "مئتان";
                    break;
                case "3":
                    John = "ثلاثمائة";
                    break;
                case "4":
                    John = "اربعمائة";
                    break;
                case "5":
                    John = "خمسمائة";
                    break;
                case "6":
                    John = "ستمائة";
                    break;
                case "7":
                    John = "سبعمائة";
                    break;
                case "8":
                    John = "ثمانمائة";
                    break;
                case "9":
                    John = "تسعمائة";
                    break;
            }

            // When the tens and units are both zero nothing follows the hundreds, so the joiner is
            // dropped; for example, 300 gives the hundreds word alone.
            if (
                    int.Parse(NumberValue.Substring(NumberValue.Length - 1 - 1, 1)) == 0 &&
                    int.Parse(NumberValue.Substring(NumberValue.Length - 1, 1)) == 0
                    )
            {
                Salata = "";
            }
        }
        // The tens digit sits second from the right; PointName is the joiner placed between the
        // units word and the tens word.
        if (NumberValue.Length > 1)
        {
            PointName = " و";
            string First = NumberValue.Substring(NumberValue.Length - 1 - 1, 1);
            switch (First)
            {
                case "0":
                    AsharatConnected = "";
                    PointName = "";
                    break;
                // For the teens a plain space replaces the joiner, so 13 reads as the units word,
                // a space, then the ten word.
                case "1":
                    AsharatConnected = "عشر";
                    PointName = " ";
                    break;
                case "2":
                    AsharatConnected = "عشرون";
                    break;
                case "3":
                    AsharatConnected = "ثلاثون";
                    break;
                case "4":
                    AsharatConnected = "اربعون";
                    break;
                case "5":
                    AsharatConnected = "خمسون";
                    break;
                case "6":
                    AsharatConnected = "ستون";
                    break;
                case "7":
                    AsharatConnected = "سبعون";
                    break;
                case "8":
                    AsharatConnected = "ثمانون";
                    break;
                case "9":
                    AsharatConnected = "تسعون";
                    break;
            }
        }
        if (NumberValue.Length > 0)
        {
            switch (NumberValue.Substring(NumberValue.Length - 1, 1))
            {
                // A zero units digit in a number of two or more digits drops the joiner, so 20
                // gives only the tens word.
                case "0":
                    Yuhosed = "";
                    if (NumberValue.Length > 1)
                    {
                        Yuhosed = "";
                        PointName = "";
                    }
                    break;
                // In the teens, 1 and 2 switch to the forms used before the ten word; 11 and 12
                // take those forms with a space joiner.
                case "1":
                    Yuhosed = "واحد";
                    if (NumberValue.Length > 1)
                    {
                        if (int.Parse(NumberValue.Substring(NumberValue.Length - 1 - 1, 1)) == 1)
                        {
                            Yuhosed = "احدى";
                            PointName = " ";
                        }
                    }
                    break;
                case "2":
                    Yuhosed = "اثنان";
                    if (NumberValue.Length > 1)
                    {
                        if (int.Parse(NumberValue.Substring(NumberValue.Length - 1 - 1, 1)) == 1)
                        {
                            Yuhosed = "اثنتا";
                            PointName = " ";
                        }
                    }
                    break;
                case "3":
                    Yuhosed = "ثلاثة";
                    break;
                case "4":
                    Yuhosed = "أربعة";
                    break;
                case "5":
                    Yuhosed = "خمسة";
                    break;
                case "6":
                    Yuhosed = "ستة";
                    break;
                case "7":
                    Yuhosed = "سبعة";
                    break;
                case "8":
                    Yuhosed = "ثمانية";
                    break;
                case "9":
                    Yuhosed = "تسعة";
                    break;
            }
        }

        // Tens, units or hundreds that were never set stay empty, so one-digit and two-digit
        // inputs collapse to the parts that apply.
        return John + Salata + Yuhosed + PointName + AsharatConnected;
    }
    /// <summary>
    /// Converts the integer part of a numeric string to Arabic words. It works from the left in
    /// groups: digits beyond twelve are trillions, then billions, millions, thousands and the last
    /// three. Each group passes through Calderix_GetStringFromNumberChild, and groups equal to zero
    /// are skipped. Example: "1250" first gives the thousand word for the group 1, then the group
    /// 250 gives the two-hundred word plus " و" plus fifty. The parts are joined as "الف و مئتان
    /// وخمسون". "0" gives an empty string.
    /// </summary>
    public static string Calderix_GetStringFromNumber(string Number)
    {
        string moneyTobeWrite;
        string Number2;
        string MyNatiga = "";
        string AndWord = "";
        moneyTobeWrite = "";
        // Math.Abs drops the sign, so "-5" is written the same as "5".
        Number2 = Math.Abs(Convert.ToDouble(Number)).ToString( );
        // Cutting at the last '.' keeps only the whole part; the fraction is never written.
        System.Int16 PosInNumber = (System.Int16)Number2.LastIndexOfAny(".".ToCharArray( ));
        if (PosInNumber > -1)
            Number2 = Number2.Substring(0, PosInNumber);
        if (Number2.Length > 12)
        {
            // The trillions group is parsed as Int16, so that leading part must stay within 32767.
            MyNatiga = Calderix_GetStringFromNumberChild( System.Int16.Parse(Number2.Substring(0, Number2.Length - 12)) );
            // Trillions are added without the zero check and without the singular or dual forms
            // used for millions and thousands.
            moneyTobeWrite = MyNatiga+" ترليون";
            Number2 = Number2.Substring(Number2.Length - 12, 12);
        }
        if (Number2.Length > 9)
        {
            MyNatiga = Calderix_GetStringFromNumberChild( System.Int16.Parse(Number2.Substring(0, Number2.Length - 9)) );
            if (int.Parse(Number2.Substring(0, Number2.Length - 9)) > 0)
            {
                // Once any group has been written, AndWord stays " و " for every later group.
                if (moneyTobeWrite != "")
                    AndWord = " و ";
                moneyTobeWrite = moneyTobeWrite + AndWord + MyNatiga + " مليار";
            }
            Number2 = Number2.Substring(Number2.Length - 9, 9);
        }
        if (Number2.Length > 6)
        {
            MyNatiga = Calderix_GetStringFromNumberChild(System.Int16.Parse(Number2.Substring(0, Number2.Length - 6)));
            if (int.Parse(Number2.Substring(0, Number2.Length - 6)) > 0)
            {
                if (moneyTobeWrite != "")
                    AndWord = " و ";
                // Child returns exactly the bare word for one or two only when the group is 1 or
                // 2, so only those cases switch to the singular or dual word for million.
                if (MyNatiga == "واحد")
                    moneyTobeWrite = moneyTobeWrite + AndWord + "مليون";
                else if (MyNatiga == "اثنان")
                    moneyTobeWrite = moneyTobeWrite + AndWord + "مليونان";
                else
                    moneyTobeWrite = moneyTobeWrite + AndWord + MyNatiga + " مليون";
            }
            // Keeps the lower six digits for the thousands and units steps.
            Number2 = Number2.Substring(Number2.Length - 6, 6);
        }
        if (Number2.Length > 3)
        {
            MyNatiga = Calderix_GetStringFromNumberChild(System.Int16.Parse(Number2.Substring(0, Number2.Length - 3)));
            if (int.Parse(Number2.Substring(0, Number2.Length - 3)) > 0)
            {
                if (moneyTobeWrite != "")
                    AndWord = " و ";

                // Same singular and dual handling as for millions, applied to the thousand word.
                if (MyNatiga == "واحد")
                    moneyTobeWrite = moneyTobeWrite + AndWord + "الف";
                else if (MyNatiga == "اثنان")
                    moneyTobeWrite = moneyTobeWrite + AndWord + "الفان";
                else
                    moneyTobeWrite = moneyTobeWrite + AndWord + MyNatiga + " الف";
            }
            Number2 = Number2.Substring(Number2.Length - 3, 3);
        }
        if (Number2.Length > 0)
        {
            // Whatever is left, at most three digits, is the final group, and it is added without
            // a scale word.
            MyNatiga = Calderix_GetStringFromNumberChild(System.Int16.Parse(Number2.Substring(0, Number2.Length)));
            if (int.Parse(Number2.Substring(0, Number2.Length)) > 0)
            {
                if (moneyTobeWrite != "")
                    AndWord = " و ";

                moneyTobeWrite = moneyTobeWrite + AndWord + MyNatiga;
            }
        }

        return moneyTobeWrite;
    }

    /// <summary>
    /// Returns false for the digits 0–9 (codes 48–57), for '.' (46) and for backspace (8). There is
    /// one exception: '.' returns true when MyText already holds a point. Every other key code
    /// returns true. Example: MyText "12.5" with code 46 gives true; code 65 gives true.
    /// </summary>
    public static bool Calderix_CurrencyNumber( int MyKeyAscii ,string MyText )
    {
        if ((MyKeyAscii > 47 && MyKeyAscii < 58) || MyKeyAscii == 46 || MyKeyAscii == 8)
        {
            Int16 PointInTime;
            // IndexOf plus one turns "not found" (-1) into 0, so a nonzero value means a point is
            // already present.
            PointInTime  = ((Int16)(MyText.IndexOf(".") + 1));
            if (PointInTime != 0 && MyKeyAscii == 46)
            {
                 return true;
            }
            else
            {
                return false;
            }
        } 
        else
        {
            return true;
        }
        
    }

    /// <summary>
    /// Adds iDayAdd days, which may be negative, to a Gregorian date and returns it as "yyyy/MM/dd"
    /// with the month and day padded. Example: 2024, 2, 28 plus 2 gives "2024/03/01". An impossible
    /// date such as February 30 throws inside the try, so a message box is shown and "" is
    /// returned.
    /// </summary>
    public static string Calderix_DateGChangeDownOrUp(Int16 Year, Int16 Month, Int16 Day, int iDayAdd)
    {

            string aDate = "";
            try
            {
                // The InvariantCulture calendar is Gregorian, so reading the parts back through
                // myCal matches the calendar used to build the date.
                System.DateTime l_DateTime = new DateTime(Year, Month, Day, new GregorianCalendar());
                Calendar myCal = System.Globalization.CultureInfo.InvariantCulture.Calendar;
                l_DateTime = myCal.AddDays(l_DateTime, iDayAdd);
                string myDay;
                // Days and months below 10 get a leading zero; the year is written as is.
                if (myCal.GetDayOfMonth(l_DateTime) > 9)
                {
                    myDay = System.Convert.ToString(myCal.GetDayOfMonth(l_DateTime));
                }
                else
                {
                    myDay = "0" + myCal.GetDayOfMonth(l_DateTime);
                }
                string aMonth;
                if (myCal.GetMonth(l_DateTime) > 9)
                {
                    aMonth = System.Convert.ToString(myCal.GetMonth(l_DateTime));
                }
                else
                {
                    aMonth = "0" + myCal.GetMonth(l_DateTime);
                }

                aDate = myCal.GetYear(l_DateTime) + "/" + aMonth + "/" + myDay;
                return aDate;

            }
            catch (Exception Eee)
            {
                MessageBox.Show(Eee.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        
        return aDate;
    }

    /// <summary>
    /// Takes a date string that must be exactly ten characters. It reads the year from positions
    /// 0–3, the month from 5–6 and the day from 8–9; the characters at 4 and 7 are not checked. A
    /// wrong length shows a message and returns "".
    /// </summary>
    public static string Calderix_DateGChangeDownOrUp(string dDate , int iDayAdd)
    {
        if (dDate.Length != 10)
        {
            MessageBox.Show("Err DATE CODE", "",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return "";
        }
        Int16 Year,Month, Day ;
        // This parsing sits outside the try, so non-numeric parts throw to the caller instead of
        // showing the message box.
        Year = System.Int16.Parse(dDate.Substring(0, 4));
        Month = Int16.Parse(dDate.Substring(5, 2));
        Day = Int16.Parse(dDate.Substring(8, 2));
        
        string aDate = "";
        try
        {
            System.DateTime l_DateTime = new DateTime(Year, Month, Day, new GregorianCalendar());
            Calendar myCal = System.Globalization.CultureInfo.InvariantCulture.Calendar;
            l_DateTime = myCal.AddDays(l_DateTime, iDayAdd);
            string myDay;
            if (myCal.GetDayOfMonth(l_DateTime) > 9)
            {
                myDay = System.Convert.ToString(myCal.GetDayOfMonth(l_DateTime));
            }
            else
            {
                myDay = "0" + myCal.GetDayOfMonth(l_DateTime);
            }
            string aMonth;
            if (myCal.GetMonth(l_DateTime) > 9)
            {
                aMonth = System.Convert.ToString(myCal.GetMonth(l_DateTime));
            }
            else
            {
                aMonth = "0" + myCal.GetMonth(l_DateTime);
            }
            
            aDate = myCal.GetYear(l_DateTime) + "/" + aMonth + "/" + myDay;
            return aDate;
            
        }
        catch(Exception Eee)
        {
            MessageBox.Show(Eee.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        return aDate;
    }

    /// <summary>
    /// Switches a date between "dd/MM/yyyy" and "yyyy/MM/dd". With rRightToLeft true it reads
    /// day/month/year and returns year/month/day; with false it does the reverse. Strings with
    /// fewer than two '/' come back unchanged. Example: true with "5/3/2024" pads to "05/03/2024"
    /// and returns "2024/03/05".
    /// </summary>
    public static string Calderix_DateTORightToLeft(string MyDate,bool rRightToLeft)
    {
        string rDayDate, rMonthDate, rYearDate;
        bool HaveBack = false,Repeatation=false;
        Int16 PosInTime, AfPosInTime;
        PosInTime = ((Int16)(MyDate.IndexOf("/") + 1));
        if (PosInTime > 0)
        {
            HaveBack = true;
        }
        // PosInTime is the one-based position of the first slash, which is also the zero-based
        // index just past it, so the second search starts after the first slash.
        AfPosInTime = ((Int16)(HaveBack ? MyDate.IndexOf("/", PosInTime) + 1 : 0));
        if (AfPosInTime > 0)
        {
            Repeatation = true;
        }
        if (Repeatation == false || HaveBack == false)
        {
            return MyDate;
        }
        // Strings that are not ten characters are first split at the two slashes and have their
        // day and month zero-padded. This lets the fixed-position reads below work; for example,
        // "2024/3/5" with false becomes "2024/03/05" first.
        if (MyDate.Length != 10)
        {
            if (rRightToLeft == true)
            {
                PosInTime = ((Int16)(MyDate.IndexOf("/") + 1));
                rDayDate = MyDate.Substring(0, PosInTime - 1);
                AfPosInTime = ((Int16)(MyDate.IndexOf("/", PosInTime) + 1));
                rMonthDate = MyDate.Substring(PosInTime, AfPosInTime - PosInTime - 1);
                rYearDate = MyDate.Substring(AfPosInTime);

                if (rDayDate.Length == 2) { rDayDate = rDayDate; } else { rDayDate = "0" + rDayDate; }
                if (rMonthDate.Length == 2) { rMonthDate = rMonthDate; } else { rMonthDate = "0" + rMonthDate; }
                MyDate = rDayDate + "/" + rMonthDate + "/" + rYearDate;
            }
            else if (rRightToLeft == false)
            {
                PosInTime = ((Int16)(MyDate.IndexOf("/") + 1));
                rYearDate = MyDate.Substring(0, PosInTime - 1);
                AfPosInTime = ((Int16)(MyDate.IndexOf("/", PosInTime) + 1));
                rMonthDate = MyDate.Substring(PosInTime, AfPosInTime - PosInTime - 1);
                rDayDate = MyDate.Substring(AfPosInTime);
                if (rDayDate.Length == 2) { rDayDate = rDayDate; } else { rDayDate = "0" + rDayDate; }
                if (rMonthDate.Length == 2) { rMonthDate = rMonthDate; } else { rMonthDate = "0" + rMonthDate; }
                MyDate = rYearDate + "/" + rMonthDate + "/" + rDayDate;
            }
        }
        //Right To Left
        if (rRightToLeft)
        {
            // These fixed offsets assume the day and month are now two digits and the year is the
            // last four characters.
            rDayDate = MyDate.Substring(0, 2);
            rMonthDate = MyDate.Substring(3, 2);
            rYearDate = MyDate.Substring(MyDate.Length - 4, 4);
            return rYearDate + "/" + rMonthDate + "/" + rDayDate; 
        }
        //Left To Right
        else if (!rRightToLeft)
        {
            // The year is read from the first four characters and the day from the last two; false
            // with "2024/03/05" gives "05/03/2024".
            rYearDate = MyDate.Substring(0, 4);
            rMonthDate = MyDate.Substring(5, 2);
            rDayDate = MyDate.Substring(MyDate.Length - 2, 2);
            return rDayDate + "/" + rMonthDate + "/" + rYearDate;
        }

        return "";
    }

    /// <summary>
    /// N follows the System.DayOfWeek numbering, from 0 for Sunday to 6 for Saturday. Any lang
    /// other than "ar" gives English names, and an N outside 0–6 gives "".
    /// </summary>
    public static string Calderix_getDayNameInTheWeek(int N, string lang)
    {
        string DayNameInTheWeek = "";

        if (lang == "ar")
        {

            if( N == 6)
                DayNameInTheWeek = "السبت";
            if( N == 0)
                DayNameInTheWeek = "الأحد";
            if( N == 1)
                DayNameInTheWeek = "الإثنين";
            if( N == 2)
                DayNameInTheWeek = "الثلاثاء";
            if( N == 3)
                DayNameInTheWeek = "الأربعاء";
            if( N == 4)
                DayNameInTheWeek = "الخميس";
            if( N == 5)
                DayNameInTheWeek = "الجمعة"; 
        }
        else
        {
            if (N == 6)
                DayNameInTheWeek = "Saturday";
            if (N == 0)
                DayNameInTheWeek = "Sunday";
            if (N == 1)
                DayNameInTheWeek = "Monday";
            if (N == 2)
                DayNameInTheWeek = "Tuesday";
            if (N == 3)
                DayNameInTheWeek = "Wednesday";
            if (N == 4)
                DayNameInTheWeek = "Thursday";
            if (N == 5)
                DayNameInTheWeek = "Friday";

        }

        return DayNameInTheWeek;
    }

    /// <summary>
    /// MonthNumber is clamped to 1..12 before indexing, so 0 gives the first month and 13 gives the
    /// twelfth. Hijri picks the Islamic month list; lang "ar" gives Arabic and any other value
    /// gives the Latin-script list.
    /// </summary>
    public static string Calderix_getMonthName( int MonthNumber , bool Hijri, string lang)
    {
        string[] arrMonthHijri ={"MuHarram", "Safar", "Raby` al-awal", "Raby` al-THaany","Jumaada al-awal",
                                "Jumaada al-THaany","Rajab", "SHa`baan", "RamaDHaan", "SHawwal",
                                   "Thul Qa`dah", "Thul Hijjah"};
        string[]arrMonthHijriAR = {"محرم", "صفر", "ربيع الأول", "ربيع الثاني","جمادى الأول",
                                   "جمادى الثانية","رجب", "شعبان", "رمضان", "شوال",
                                   "ذو القعدة", "ذو الحجة"};
        string[] arrMonthMiladi ={"January", "February", "March", "April","May", "June",
                                  "July", "August", "September", "October", "November", "December"};
        string[] arrMonthMiladiAR = {"يناير", "فبراير", "مارس", "أبريل","مايو", "يونيو",
                                  "يوليو", "أغسطس", "سبتمبر", "أكتوبر", "نوفمبر", "ديسمبر"};
        string strResult = "";
        if (MonthNumber < 1) MonthNumber = 1;
        if (MonthNumber > 12) MonthNumber = 12;

        if (lang == "ar")
        {
            if (Hijri == true)  strResult = arrMonthHijriAR[ MonthNumber - 1] ;
            else strResult = arrMonthMiladiAR[ MonthNumber - 1] ;

        }
        else
        {

            if (Hijri == true) strResult = arrMonthHijri[ MonthNumber - 1] ;
            else strResult = arrMonthMiladi[ MonthNumber - 1] ;

        }
        return strResult;
    }

    /// <summary>
    /// True only when the day is 1–31, the month 1–12 and the year 1980–2200, all inclusive. Day
    /// counts per month are not checked, so (2023, 2, 31) returns true.
    /// </summary>
    public static bool Calderix_CheckDateG(int iYear, int iMonth, int iDay)
    {
        bool rBo = true;

        if (iDay > 31) { rBo = false; }
        if (iDay < 1) { rBo = false; }
        if (iMonth > 12) { rBo = false; }
        if (iMonth < 1) { rBo = false; }
        if (iYear < 1980) { rBo = false; }
        if (iYear > 2200) { rBo = false; }

        return rBo;
    }

    /// <summary>
    /// Hijri counterpart of Calderix_CheckDate_Return: the day is clamped to 1..30 instead of 31,
    /// and the year is left as given. Example: ("1445","9","0") gives "1445/09/01".
    /// </summary>
    public static string Calderix_CheckDateH_Return(string Y_Date, string M_Date, string D_Date)
    {
        Y_Date = System.Convert.ToString(System.Convert.ToInt16(Y_Date));
        M_Date = System.Convert.ToString(System.Convert.ToInt16(M_Date));
        D_Date = System.Convert.ToString(System.Convert.ToInt16(D_Date));
        if (int.Parse(D_Date) > 30) { D_Date = "30"; }
        if (int.Parse(D_Date) < 1) { D_Date = "1"; }
        if (int.Parse(M_Date) > 12) { M_Date = "12"; }
        if (int.Parse(M_Date) < 1) { M_Date = "1"; }
        if (System.Convert.ToInt16(D_Date) < 10) { D_Date = "0" + D_Date; }
        if (System.Convert.ToInt16(M_Date) < 10) { M_Date = "0" + M_Date; }
        return (Y_Date + "/" + M_Date + "/" + D_Date);
    }

    /// <summary>
    /// Hijri integer form: ("1445","9","30") gives 14450930.
    /// </summary>
    public static int Calderix_CheckDateH_Return_int(string Y_Date, string M_Date, string D_Date)
    {
        Y_Date = System.Convert.ToString(System.Convert.ToInt16(Y_Date));
        M_Date = System.Convert.ToString(System.Convert.ToInt16(M_Date));
        D_Date = System.Convert.ToString(System.Convert.ToInt16(D_Date));
        if (int.Parse(D_Date) > 30) { D_Date = "30"; }
        if (int.Parse(D_Date) < 1) { D_Date = "1"; }
        if (int.Parse(M_Date) > 12) { M_Date = "12"; }
        if (int.Parse(M_Date) < 1) { M_Date = "1"; }
        if (System.Convert.ToInt16(D_Date) < 10) { D_Date = "0" + D_Date; }
        if (System.Convert.ToInt16(M_Date) < 10) { M_Date = "0" + M_Date; }
        return (int.Parse(Y_Date + M_Date + D_Date));
    }

    /// <summary>
    /// Hijri range: true only when the day is 1–30, the month 1–12 and the year 1300–1500, all
    /// inclusive.
    /// </summary>
    public static bool Calderix_CheckDateH(int iYear, int iMonth, int iDay)
    {
        bool rBo = true;

        if (iDay > 30) { rBo = false; }
        if (iDay < 1) { rBo = false; }
        if (iMonth > 12) { rBo = false; }
        if (iMonth < 1) { rBo = false; }
        if (iYear < 1300) { rBo = false; }
        if (iYear > 1500) { rBo = false; }

        return rBo;
    }

    public static bool Calderix_CheckDateH(string aYear, string aMonth, string aDay)
    {
        bool rBo = true;
        int iYear = 0;
        int iMonth = 0;
        int iDay = 0;

        // TryParse leaves 0 when a part is not a number, and 0 fails the day, month and year
        // checks, so non-numeric input returns false.
        Int32.TryParse(aYear, out iYear);
        Int32.TryParse(aMonth, out iMonth);
        Int32.TryParse(aDay, out iDay);

        

        if (iDay > 30) { rBo = false; }
        if (iDay < 1) { rBo = false; }
        if (iMonth > 12) { rBo = false; }
        if (iMonth < 1) { rBo = false; }
        if (iYear < 1300) { rBo = false; }
        if (iYear > 1500) { rBo = false; }

        return rBo;
    }

    /// <summary>
    /// Counts whole calendar months between two ten-character "yyyy/MM/dd" strings; days are
    /// ignored. Example: "2023/11/30" to "2024/02/01" gives 1*12 + (2-11) = 3. The result is
    /// negative when the end is earlier. A wrong length or a parse failure shows the same message
    /// and returns 0.
    /// </summary>
    public static int Calderix_DateMonthCountBetween2Date(string dDateStart, string dDateEnd)
    {
        Int16 nStartY, nStartM, nEndY, nEndM;
        int nReturn;
        if (dDateStart.Length == 10 && dDateEnd.Length == 10)
        {
            try
            {
                nStartY = System.Int16.Parse(dDateStart.Substring(0, 4));
                nStartM = Int16.Parse(dDateStart.Substring(5, 2));
                nEndY = System.Int16.Parse(dDateEnd.Substring(0, 4));
                nEndM = Int16.Parse(dDateEnd.Substring(5, 2));
            
                nReturn = ((nEndY - nStartY) * 12) + (nEndM - nStartM);
            }
            catch (Exception)
            {
                MessageBox.Show("يجب أن يكون عدد التاريخ عشر خانات", "CALDERIX", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                nReturn = 0;
            }
        
        }
        else
        {
            MessageBox.Show("يجب أن يكون عدد التاريخ عشر خانات", "CALDERIX", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return 0;
        }
        return nReturn;
    }

    public static int Calderix_DaysBetween2Date(int startY, int startM, int startD, int startH, int startMn, int startS,
                                              int EndY, int EndM, int EndD, int EndH, int EndMn, int EndS , bool UmAlQuraCalendar)
    {
        // Both dates are built as Gregorian DateTime values; an invalid part throws
        // ArgumentOutOfRangeException here, and this method does not catch it.
        DateTime startDate = new DateTime(startY, startM, startD, startH, startMn, startS);
        DateTime EndDate = new DateTime(EndY, EndM, EndD, EndH, EndMn, EndS);

        TimeSpan MyDate = EndDate - startDate;
        // TimeSpan.Days counts only whole days, truncated toward zero; 1 day and 23 hours gives 1.
        int Datee = MyDate.Days;

        // In UmAlQura mode, one day is taken off for each month crossed forward, counted across
        // years. Example: 40 days over 2 months gives 38. No adjustment is made when the months run
        // backward.
        if ( UmAlQuraCalendar == true )
        {
            int mMonth = (EndY - startY) * 12 + EndM - startM;
            if (mMonth != 0 && mMonth > 0)
            {
                Datee = Datee - mMonth;
            }
        }
        return Datee;
    }
    
    /// <summary>
    /// Returns false when SetSystemTime refuses or fails the clock change.
    /// </summary>
    public static bool Calderix_ChangeSystem_DateTime( Calderix_SystemTime iSystemTime)
    {
        // The struct is passed by ref because the API reads it through a pointer; any nonzero
        // result counts as success.
        return SetSystemTime(ref iSystemTime) != 0;
    }

    /// <summary>
    /// Requires four parts, the first three octets 1 to 255 and the last 0 to 255. More than four
    /// parts, or any part that is not a number, gives false through the catch, and fewer than
    /// four give false after the loop.
    /// </summary>
    public static bool Calderix_IP_Check(string IP)
    {
        int[] MyValues = new int[4];
        bool Bo = true;
        IP = IP.Replace(" ", "");
        try
        {
            int Countring = 0;
            foreach (string aStrinf in IP.Split('.'))
            {
                string MM = aStrinf;
                MyValues[Countring] = int.Parse(MM);
                if (MyValues[Countring] > 255 || (MyValues[Countring] < 1 && Countring < 3))
                {
                    Bo = false;
                }
                Countring += 1;
            }
            if (Countring != 4)
            {
                Bo = false;
            }
        }
        catch
        {
            Bo = false;
        }
        return Bo;
    }

    public static string Calderix_IP_ReturnToMask(string IP)
    {
        string rMask = "";
        string Sleyi;
        string Seperator = ".";
        int[] MyValues = new int[4];
        if (IP == "")
        {
            IP = "0.0.0.0";
        }
        IP = IP.Replace(" ", "");
        try
        {
            int Countring = 0;
            foreach (string aStrinf in IP.Split('.'))
            {
                string MM = aStrinf;
                MyValues[Countring] = int.Parse(MM);
                Sleyi = "";
                Sleyi = System.Convert.ToString(MyValues[Countring]);

                // The fourth part gets no trailing separator, so the result ends on its digits.
                if (Countring == 3)
                {
                    Seperator = "";
                }
                if (Sleyi.Length == 0)
                {
                    Sleyi = "   " + Sleyi + Seperator;
                }
                if (Sleyi.Length == 1)
                {
                    Sleyi = "  " + Sleyi + Seperator;
                }
                if (Sleyi.Length == 2)
                {
                    Sleyi = " " + Sleyi + Seperator;
                }
                if (Sleyi.Length == 3)
                {
                    Sleyi = Sleyi + Seperator;
                }
                // When there are fewer than four parts, only those parts are appended, each with
                // its trailing dot.
                rMask = rMask + Sleyi;
                Countring += 1;
            }
        }
        catch
        {
            return Calderix_IP_ReturnToMask("0.0.0.0");
        }
        return rMask;
    }

    public static string Calderix_IP_Correct(string IP)
    {
        int[] MyValues = new int[4];
        IP = IP.Replace(" ", "");
        string rIP = "";
        string Sleyi = "";
        string Seperator = ".";
        try
        {
            int Countring = 0;
            foreach (string aStrinf in IP.Split('.'))
            {
                string MM = aStrinf;
                MyValues[Countring] = int.Parse(MM);
                if (MyValues[Countring] > 255)
                {
                    MyValues[Countring] = 255;
                }
                if (MyValues[Countring] < 0)
                {
                    MyValues[Countring] = 0;
                }
                // This check runs on every pass but only changes the first part; 223 is the top of
                // the range below the 224-and-up multicast block, and 1 keeps the first part above
                // zero.
                if (MyValues[0] > 223)
                {
                    MyValues[0] = 223;
                }
                if (MyValues[0] < 1)
                {
                    MyValues[0] = 1;
                }

                Sleyi = "";
                Sleyi = System.Convert.ToString(MyValues[Countring]);

                if (Countring == 3)
                {
                    Seperator = "";
                }
                Sleyi = Sleyi + Seperator;
                rIP = rIP + Sleyi;
                Countring += 1;
            }
            IP = rIP;
        }
        catch
        {
            IP = "0.0.0.0";
        }
        return IP;
    }

}
