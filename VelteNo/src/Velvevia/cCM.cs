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
        /// Uses the Gregorian calendar in UTC. Month 3 and day 7 become "03" and "07". The clock is
        /// read once, so a call at midnight cannot mix days.
        /// </summary>
        public static string getDateG()
        {
            GregorianCalendar f = new GregorianCalendar();
            DateTime now = DateTime.UtcNow;
            string b = f.GetYear(now).ToString();
            string c = f.GetMonth(now).ToString();
            string d = f.GetDayOfMonth(now).ToString();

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
            DateTime now = DateTime.Now;
            string b = f.GetYear(now).ToString();
            string c = f.GetMonth(now).ToString();
            string d = f.GetDayOfMonth(now).ToString();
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
