/*
 * Fills shared date fields in cStructure.myDate and reads and writes per-user settings in the
 * Windows registry. DateLocal takes one UTC and one local clock reading and formats Gregorian and
 * Um Al-Qura dates plus several time strings from them. DateNow calls DateLocal first, then
 * chooses one of the two local dates. Reg stores or reads six named settings under one fixed key.
 * Reg_LastDocuments adds, reads or deletes entries in a LastDocuments subkey, and
 * Reg_LastDocuments_list returns that subkey's value names.
 */
using System;
using System.Collections;
using System.Globalization;
using Microsoft.Win32;

internal class cGet
{
    /// <summary>
    /// Fills every date and time field of cStructure.myDate from the clock, read once in UTC and
    /// once in local time, so that the fields agree near midnight or a second boundary.
    /// </summary>
    public static void DateLocal()
    {
        GregorianCalendar gregorianCalendar = new GregorianCalendar();
        DateTime utcNow = DateTime.UtcNow;
        DateTime now = DateTime.Now;
        string year = gregorianCalendar.GetYear(utcNow).ToString();
        string month = gregorianCalendar.GetMonth(utcNow).ToString();
        string day = gregorianCalendar.GetDayOfMonth(utcNow).ToString();
        // Days run from 1 to 31 and months from 1 to 12, so one leading zero is enough: 7 becomes
        // "07". The year is left unpadded.
        if (day.Length != 2)
        {
            day = "0" + day;
        }
        if (month.Length != 2)
        {
            month = "0" + month;
        }
        cStructure.myDate.DateU = year + "/" + month + "/" + day;
        year = gregorianCalendar.GetYear(now).ToString();
        month = gregorianCalendar.GetMonth(now).ToString();
        day = gregorianCalendar.GetDayOfMonth(now).ToString();
        if (day.Length != 2)
        {
            day = "0" + day;
        }
        if (month.Length != 2)
        {
            month = "0" + month;
        }
        cStructure.myDate.DateG = year + "/" + month + "/" + day;
        // The Hijri date uses the same local reading as DateG, so both describe the same instant.
        UmAlQuraCalendar umAlQuraCalendar = new UmAlQuraCalendar();
        year = umAlQuraCalendar.GetYear(now).ToString();
        month = umAlQuraCalendar.GetMonth(now).ToString();
        day = umAlQuraCalendar.GetDayOfMonth(now).ToString();
        if (day.Length != 2)
        {
            day = "0" + day;
        }
        if (month.Length != 2)
        {
            month = "0" + month;
        }
        cStructure.myDate.DateH = year + "/" + month + "/" + day;
        // "HH" gives 24-hour time. "hh" gives 12-hour time, and "t" adds the first letter of the
        // culture's AM/PM designator, so 14:05:09 gives "02:05:09 P" where that designator is
        // "PM".
        cStructure.myDate.TimeU = string.Format("{0:HH:mm:ss}", utcNow);
        cStructure.myDate.TimeLong = string.Format("{0:hh:mm:ss t}", now);
        cStructure.myDate.TimeLong24 = string.Format("{0:HH:mm:ss}", now);
        cStructure.myDate.TimeShort = string.Format("{0:HH:mm}", now);
    }

    /// <summary>
    /// Refreshes every field through DateLocal. It then copies DateH when the flag is true, or
    /// DateG when it is false, into Date.
    /// </summary>
    public static void DateNow(bool UmAlQuraCalendar)
    {
        cGet.DateLocal();
        if (UmAlQuraCalendar)
        {
            cStructure.myDate.Date = cStructure.myDate.DateH;
            // The first four characters hold the year, so "1445/09/12" gives 1445.
            cStructure.myDate.DateYear = int.Parse(cStructure.myDate.Date.Substring(0, 4));
            return;
        }
        cStructure.myDate.Date = cStructure.myDate.DateG;
        cStructure.myDate.DateYear = int.Parse(cStructure.myDate.Date.Substring(0, 4));
    }

    /// <summary>
    /// With add, writes value only if nName matches one of the six known names, and returns value
    /// unchanged. Otherwise it returns the stored value as a string. An unknown name writes nothing
    /// and returns the argument as passed. A missing value comes back as null, which
    /// Convert.ToString turns into an empty string.
    /// </summary>
    public static string Reg(bool add, string nName, string value)
    {
        // The path starts with the hive name because Registry.SetValue and GetValue take the full
        // key name.
        string subKey = "HKEY_CURRENT_USER\\Software\\Velvevia\\Report Maker 2.0";
        if (add)
        {
            if (nName == "LastFileRemember")
            {
                Registry.SetValue(subKey, "LastFileRemember", value, RegistryValueKind.DWord);
            }
            if (nName == "LastFileRememberPath")
            {
                Registry.SetValue(subKey, "LastFileRememberPath", value, RegistryValueKind.String);
            }
            if (nName == "ChangePrint")
            {
                Registry.SetValue(subKey, "ChangePrint", value, RegistryValueKind.DWord);
            }
            if (nName == "AddTableToPrint")
            {
                Registry.SetValue(subKey, "AddTableToPrint", value, RegistryValueKind.DWord);
            }
            if (nName == "PrintZoomPortrait")
            {
                Registry.SetValue(subKey, "PrintZoomPortrait", value, RegistryValueKind.DWord);
            }
            if (nName == "PrintZoomLandscape")
            {
                Registry.SetValue(subKey, "PrintZoomLandscape", value, RegistryValueKind.DWord);
            }
        }
        else
        {
            if (nName == "LastFileRemember")
            {
                value = Convert.ToString(Registry.GetValue(subKey, "LastFileRemember", null));
            }
            if (nName == "LastFileRememberPath")
            {
                value = Convert.ToString(Registry.GetValue(subKey, "LastFileRememberPath", null));
            }
            if (nName == "ChangePrint")
            {
                value = Convert.ToString(Registry.GetValue(subKey, "ChangePrint", null));
            }
            if (nName == "AddTableToPrint")
            {
                value = Convert.ToString(Registry.GetValue(subKey, "AddTableToPrint", null));
            }
            if (nName == "PrintZoomPortrait")
            {
                value = Convert.ToString(Registry.GetValue(subKey, "PrintZoomPortrait", null));
            }
            if (nName == "PrintZoomLandscape")
            {
                value = Convert.ToString(Registry.GetValue(subKey, "PrintZoomLandscape", null));
            }
        }
        return value;
    }

    /// <summary>
    /// del is checked before add. With delAll, the whole LastDocuments subkey is removed; otherwise
    /// only the value named _path is deleted. Any exception, such as a missing key or value, is
    /// swallowed, and every branch except a read returns an empty string.
    /// </summary>
    public static string Reg_LastDocuments(bool add, string _path, bool del = false, bool delAll = false)
    {
        string subKey = "HKEY_CURRENT_USER\\Software\\Velvevia\\Report Maker 2.0\\LastDocuments";
        string result = "";
        if (del)
        {
            try
            {
                if (delAll)
                {
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Velvevia\\Report Maker 2.0", true))
                    {
                        key.DeleteSubKey("LastDocuments");
                    }
                }
                else
                {
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Velvevia\\Report Maker 2.0\\LastDocuments", true))
                    {
                        // Values are named by file name when added, so _path must be that name,
                        // not the full path.
                        key.DeleteValue(_path);
                    }
                }
                return result;
            }
            catch
            {
                return result;
            }
        }
        if (add)
        {
            // The value name is the text after the last backslash, so "C:\Docs\a.rpt" is stored as
            // "a.rpt". Without a backslash, LastIndexOf returns -1 and the whole string is used.
            // Two paths with the same file name share one value, and the later write replaces the
            // earlier.
            Registry.SetValue(subKey, _path.Substring(_path.LastIndexOf("\\") + 1), _path, RegistryValueKind.String);
            return result;
        }
        return Convert.ToString(Registry.GetValue(subKey, _path, null));
    }

    /// <summary>
    /// Returns the value names, which are file names, not the stored paths. If the subkey is
    /// missing, OpenSubKey returns null and GetValueNames throws. The catch then creates the subkey
    /// and returns an empty list.
    /// </summary>
    public static ArrayList Reg_LastDocuments_list()
    {
        string name = "software\\Velvevia\\Report Maker 2.0\\LastDocuments";
        ArrayList arrayList = new ArrayList();
        try
        {
            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(name, true);
            foreach (string item in registryKey.GetValueNames())
            {
                arrayList.Add(item);
            }
            registryKey.Close();
        }
        catch
        {
            Registry.CurrentUser.CreateSubKey(name);
        }
        return arrayList;
    }
}
