/*
 * Formats today's date as year/month/day text in two calendars: Gregorian from the UTC clock, and
 * Um Al-Qura from the local clock. Each method pads the month and day to two digits.
 */
using System;
using System.Globalization;

namespace Velvevia
{
    public class DateText
    {
        /// <summary>
        /// Uses the Gregorian calendar in UTC. Month 3 and day 7 become "03" and "07". The clock is
        /// read once, so a call at midnight cannot mix days.
        /// </summary>
        public static string getDateG()
        {
            GregorianCalendar calendar = new GregorianCalendar();
            DateTime now = DateTime.UtcNow;
            string year = calendar.GetYear(now).ToString();
            string month = calendar.GetMonth(now).ToString();
            string day = calendar.GetDayOfMonth(now).ToString();

            if (day.Length != 2)
            {
                day = "0" + day;
            }
            
            if (month.Length != 2)
            {
                month = "0" + month;
            }

            return year + "/" + month + "/" + day;
        }

        public static string getDateH()
        {
            UmAlQuraCalendar calendar = new UmAlQuraCalendar();
            // Unlike getDateG this reads local time, so near midnight the two methods can give
            // different days. UmAlQuraCalendar throws ArgumentOutOfRangeException for dates
            // outside its supported range.
            DateTime now = DateTime.Now;
            string year = calendar.GetYear(now).ToString();
            string month = calendar.GetMonth(now).ToString();
            string day = calendar.GetDayOfMonth(now).ToString();
            // Months run 1 to 12, so one added zero is always enough: month 9 becomes "09".
            if (day.Length != 2)
            {
                day = "0" + day;
            }
            
            if (month.Length != 2)
            {
                month = "0" + month;
            }
            // The year is used as GetYear gives it, without padding.
            return year + "/" + month + "/" + day;
        }
    }
}
