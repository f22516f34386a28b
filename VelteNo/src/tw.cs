using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// State shared by the setup (VelteNo) and the uninstaller (TelleNix), compiled into both: the
/// loaded product descriptor (pr), the default settings (reg), folders (fo), the descriptor format
/// (num, com), the single-instance mutex (m) and the records of the image pack.
/// </summary>
class tw
{
    public class pr
    {
        public static int PID;
        public static string PN;
        public static string PFolder;
        public static string RTitle;
        public static string NameEN;
        public static string NameAR;
        public static string RSF;
        public static string RLFN;
        public static string FA;
        public static string Company;
        public static string SMenu;
        public static string Description;
        public static bool PlatformTarget32;
        public static bool LK;
        public static string Ver;
        public static string Size;
        public static int RLID;
        public static string RSC;
        public static string RSCP;
        public static string l;
        public static string m;
        public static int hc;
        public static string[] s;
        public static string[] c;
        public static string[] r;
        public static string[] h;
        public static string[] hv;
        public static string[] e;
        public static string[] f;
        public static string[] oiu;
        public static string CNa;
        public static Image IconVelveviaLogo;
        public static Image Logo;
        public static Image BackGroundMain;
        public static Image BackGround;
        public static Icon IconMain;
    }

    public class reg
    {
        public static string lang;
        public static string langReport;
        public static string PathDbDefault;
        public static string PathDB;
        public static int NetworkType;
        public static int NetworkProxyType;
        public static int NetworkProxyTrust;
        public static string NetworkProxyaddress;
        public static string NetworkProxyPort;
        public static string NetworkProxyTrustUsername;
        public static string NetworkProxyTrustPassword;
        public static string PrinterTitleRoll;
        public static string PrinterTitleA4;
        public static string DbName;
        public static string DbHost;
        public static string DbUser;
        public static string DbPass;
        public static int DbEngine;
        public static string DataSource;
    }

    public class fo
    {
        public static string PathRSB;

        /// <summary>
        /// Root of the system drive, where the all-users Start Menu and Desktop are. Mono answers
        /// "" for SystemDirectory, which has no root; its system root is "/".
        /// </summary>
        public static string SystemRoot()
        {
            return Environment.SystemDirectory.Length > 0 ? Path.GetPathRoot(Environment.SystemDirectory) : "/";
        }

        /// <summary>
        /// The user's Start Menu programs folder. Mono answers "" for Programs; Windows keeps it
        /// under the roaming application data.
        /// </summary>
        public static string Programs()
        {
            string programs = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
            return programs != "" ? programs : Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Microsoft\\Windows\\Start Menu\\Programs";
        }
    }

    /// <summary>
    /// [0..127] are the header bytes of every descriptor, RSF and image pack file and [146] is
    /// their count. A descriptor is read as [155] characters, of which every [136]th is kept, up
    /// to [151] characters; [135] and [152] are the stride and length of the writing side. [143]
    /// and [144] are the field counts of the short and long layout, [145] that of the RSF file.
    /// </summary>
    public static int[] num = new int[]
    {
        86, 69, 76, 86, 69, 86, 73, 65, 165, 77, 202, 24, 37, 48, 187, 29,
        109, 19, 44, 222, 214, 35, 123, 46, 217, 30, 63, 114, 31, 203, 25, 113,
        23, 68, 148, 214, 73, 60, 157, 92, 52, 96, 190, 49, 32, 30, 105, 254,
        218, 160, 238, 232, 185, 153, 127, 92, 124, 41, 153, 253, 175, 229, 147, 37,
        60, 214, 84, 175, 77, 250, 215, 20, 39, 160, 174, 179, 254, 233, 35, 47,
        138, 242, 33, 31, 158, 228, 145, 197, 177, 11, 236, 181, 86, 59, 252, 30,
        111, 147, 66, 126, 203, 200, 254, 41, 85, 229, 205, 142, 70, 220, 142, 212,
        183, 194, 118, 77, 42, 90, 77, 118, 119, 6, 248, 93, 134, 144, 2, 74,
        0, 0, 0, 0, 0, 0, 0, 3, 3, 0, 0, 0, 0, 0, 0, 114,
        214, 17, 128, 0, 0, 0, 0, 3000, 9001, 0, 0, 9001
    };

    /// <summary>
    /// Descriptor file names: [9..12) is the long layout's prefix, [9..13) the short one's, and
    /// [24..28) the extension.
    /// </summary>
    public static string com = "VelteNo: prdx descriptor.vpd";

    public static Mutex m;

    public struct ImageList_Structure
    {
        public string ProductName;
        public int ProductID;
        public int fileCount;
        public string Name;
        public int CreateDate;
        public int Version;
        public Image_Structure[] image;
    }

    /// <summary>
    /// Head of an image pack, after the header bytes; the table of 100 Image_Structure slots
    /// follows, then the images back to back in table order.
    /// </summary>
    public struct ImageMain_Structure
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string Name;
        public int Version;
        public int ProductID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string ProductName;
        public int CreateDate;
        public int fileCount;
    }

    public struct Image_Structure
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string Type;
        public int Length;
    }
}
