using System;
using System.Globalization;

namespace Velvevia
{
    /// <summary>
    /// Today's date as zero-padded year/month/day text.
    /// </summary>
    public class cCM
    {
        /// <summary>
        /// Uses the Gregorian calendar in UTC. Month 3 and day 7 become "03" and "07". Each part
        /// reads the clock separately, so a call at midnight can mix days.
        /// </summary>
        public static string getDateG()
        {
            GregorianCalendar f = new GregorianCalendar();
            string b = f.GetYear(DateTime.UtcNow).ToString();
            string c = f.GetMonth(DateTime.UtcNow).ToString();
            string d = f.GetDayOfMonth(DateTime.UtcNow).ToString();

            if (d.Length != 2)
            {
                d = "0" + d;
            }
            
            if (c.Length != 2)
            {
                c = "0" + c;
            }

            return b + "/" + c + "/" + d;
        }

        /// <summary>
        /// Same format in the Um Al-Qura calendar, but in local time rather than UTC.
        /// </summary>
        public static string getDateH()
        {
            UmAlQuraCalendar f = new UmAlQuraCalendar();
            string b = f.GetYear(DateTime.Now).ToString();
            string c = f.GetMonth(DateTime.Now).ToString();
            string d = f.GetDayOfMonth(DateTime.Now).ToString();
            if (d.Length != 2)
            {
                d = "0" + d;
            }
            
            if (c.Length != 2)
            {
                c = "0" + c;
            }
            return b + "/" + c + "/" + d;
        }
    }
}
