/*
 * Decodes product descriptor files beside the executable into the shared tw.pr data, loads images
 * from a product image pack, and writes licence data to the registry and to an encoded file. Load
 * passes a file name to print; print calls ReadFile to check the file header and decode its
 * characters, then splits the text into length-prefixed parts guarded by a checksum.
 * ReadShortLayout or ReadLongLayout copies those parts into tw.pr by fixed index. LoadSetupFiles
 * and x rely on that data (h, PID, NameEN, RSF, RLFN, RSC, RSCP), so Load must succeed first; bi
 * also replaces RSC and RSCP, which k uses.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Velvevia
{
    class cCS
    {
        /// <summary>
        /// Set by Load from the layout reader's result; both readers clear it on entry.
        /// </summary>
        public bool Loaded = false;
        /// <summary>
        /// Filled by LoadSetupFiles; null when the pack is missing, fails validation or has no
        /// entry of that name.
        /// </summary>
        public Image SetupIcon;
		public Image SetupSplash;
		public string SetupPathApp;

		/// <summary>
		/// Reads descriptor file d with the given decode parameters into tw.pr. With longLayout set
		/// it uses the long layout (ReadLongLayout), otherwise the short one (ReadShortLayout).
		/// Loaded reports whether that step succeeded.
		/// </summary>
		public void Load(int x, int a, int b, int c, string d, bool longLayout)
		{
			bool f;
            if (longLayout)
			{
				// The long layout takes 3 characters of tw.com and the short one 4, so the two
				// layouts read differently named files; d is appended as the rest of the name.
				f = ReadLongLayout(print(tw.com.Substring(9, 3) + d, x, a, b, c), false);
			}
			else
			{
				f = ReadShortLayout(print(tw.com.Substring(9, 4) + d, x, a, b, c), false);
			}
			// f is also false when print returned null, because both readers reject a null array.
			if (f)
			{
				Loaded = true;
			}
			else
			{
				Loaded = false;
			}
		}

		/// <summary>
		/// Returns the decoded parts or null when the file is missing, the header does not match,
		/// or any length or checksum check fails. The first 3 hex characters give the body length;
		/// the body starts with d two-digit hex lengths followed by the parts back to back, and the
		/// last part is the decimal sum of the other parts' lengths. Example with d = 3 and parts
		/// "ab", "cde", "5": body "020301abcde5" (12 chars, prefix "00C"); 2 + 3 = 5 matches, so
		/// the array is returned.
		/// </summary>
		public static string[] print(string MP, int x, int z, int w, int d)
		{
			string[] parts;
			// A null result (header mismatch) or empty result (missing file) makes the Substring
			// below throw, which the catch turns into null.
			string raw = ReadFile(MP, x, z, w);
			try
			{
				int count = Int32.Parse(raw.Substring(0, 3), System.Globalization.NumberStyles.HexNumber);
				string body = raw.Substring(3, count);
				// From here count is the caller's part count; the length read above only sized the
				// body.
				count = d;
				parts = new string[count];
				// Part text starts right after the table of two-character lengths.
				int offset = count * 2;
				for (int i = 0; i < count; i++)
				{
					int len = Int32.Parse(body.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
					parts[i] = body.Substring(offset, len);
					offset += len;
				}
				int total = 0;
				for (int i = 0; i < d - 1; i++)
				{
					total += parts[i].Length;
				}
				// A non-numeric last part throws and also ends in null.
				if (total != Int32.Parse(parts[d - 1]))
				{
					parts = null;
				}
			}
			catch
			{
				parts = null;
			}
			return parts;
		}

        private bool ReadShortLayout(string[] v,bool sm)
        {
            tw.pr.LK = false;
            bool a = false;
            Loaded = false;
            
            // Only an array with exactly the expected count is mapped; any parse failure inside
            // leaves a false but keeps the fields already assigned to tw.pr.
            if (v != null && v.Length == tw.num[143])
            {
                try
                {
                    tw.pr.PID = Int32.Parse(v[0]);
                    tw.pr.PN = v[1];
                    tw.pr.PFolder = v[2];
                    tw.pr.RTitle = v[3];
                    tw.pr.NameEN = v[4];
                    tw.pr.NameAR = v[5];
                    // RSF is the same entry as h[0], since the loop below copies h from v[31]
                    // onward.
                    tw.pr.RSF = v[31];
                    tw.pr.Company = v[6];
                    tw.pr.SMenu = v[103];
                    tw.pr.Description = v[104];
                    // Only the exact text "1" selects the 32-bit target; anything else means
                    // false.
                    if (v[7] == "1")
                    {
                        tw.pr.PlatformTarget32 = true;
                    }
                    else
                    {
                        tw.pr.PlatformTarget32 = false;
                    }
                    tw.pr.Ver = v[101];
                    tw.pr.Size = v[100];
                    tw.pr.RLID = 0;
                    // RSC and RSCP start as the product id text; bi later replaces them with
                    // values from the RSF file.
                    tw.pr.RSC = v[0];
                    tw.pr.RSCP = v[0];
                    tw.pr.l = v[20];
                    tw.pr.s = new string[2];
                    tw.pr.s[0] = v[8];
                    tw.pr.s[1] = v[9];
                    tw.pr.c = new string[9];
                    tw.pr.c[0] = v[11];
                    tw.pr.c[1] = v[12];
                    tw.pr.c[2] = v[13];
                    tw.pr.c[3] = v[14];
                    tw.pr.c[4] = v[15];
                    tw.pr.c[5] = v[16];
                    tw.pr.c[6] = v[17];
                    tw.pr.c[7] = v[18];
                    tw.pr.c[8] = v[19];
                    tw.pr.r = new string[5];
                    tw.pr.r[0] = v[107];
                    tw.pr.r[1] = v[108];
                    tw.pr.r[2] = v[109];
                    tw.pr.r[3] = v[110];
                    tw.pr.r[4] = v[111];
                    tw.pr.m = v[112];
                    // Part 30 has the form "count" or "count.hc", e.g. "3.2" sets hc to 2 and
                    // copies h from v[31..33] and hv from v[51..53]; without a dot hc keeps its
                    // previous value.
                    string[] parts = v[30].Split('.');
                    if (parts.Length == 2)
                    {
                        tw.pr.hc = Int32.Parse(parts[1]);
                    }
                    int count = Int32.Parse(parts[0]);

                    tw.pr.h = new string[count];
                    tw.pr.hv = new string[count];
                    for (int q = 0; q < count; q++)
                    {
                        tw.pr.h[q] = v[q + 31];
                        tw.pr.hv[q] = v[q + 31 + 20];
                    }
                    // The short layout has no f entries and leaves e untouched.
                    tw.pr.f = new string[0];
                    a = true;
                }
                catch (Exception)
                {
                }
            }
            return a;
        }

		/// <summary>
		/// Long descriptor layout. It sets LK and uses the same scheme as ReadShortLayout with wider
		/// offsets, plus RLFN, FA, PathRSB and the e and f lists.
		/// </summary>
		private bool ReadLongLayout(string[] v,bool sm)
        {
            tw.pr.LK = true;
            Loaded = false;

            bool a = false;
            if (v != null && v.Length == tw.num[144])
            {
                try
                {
                    tw.pr.PID = Int32.Parse(v[0]);
                    tw.pr.PN = v[1];
                    tw.pr.PFolder = v[2];
                    tw.pr.RTitle = v[3];
                    tw.pr.NameEN = v[4];
                    tw.pr.NameAR = v[5];
                    // As in the short layout, RSF equals h[0], here at v[61].
                    tw.pr.RSF = v[61];
                    tw.pr.RLFN = v[63];
                    tw.pr.FA = v[64];
                    tw.pr.Company = v[6];
                    tw.pr.SMenu = v[203];
                    tw.pr.Description = v[204];
                    if (v[7] == "1")
                    {
                        tw.pr.PlatformTarget32 = true;
                    }
                    else
                    {
                        tw.pr.PlatformTarget32 = false;
                    }
                    tw.pr.Ver = v[201];
                    tw.pr.Size = v[200];
                    tw.pr.RLID = 0;
                    tw.pr.RSC = v[0];
                    tw.pr.RSCP = v[0];
                    tw.pr.l = v[40];
                    tw.pr.s = new string[2];
                    tw.pr.s[0] = v[8];
                    tw.pr.s[1] = v[9];
                    tw.pr.c = new string[9];
                    tw.pr.c[0] = v[20];
                    tw.pr.c[1] = v[21];
                    tw.pr.c[2] = v[22];
                    tw.pr.c[3] = v[23];
                    tw.pr.c[4] = v[24];
                    tw.pr.c[5] = v[25];
                    tw.pr.c[6] = v[26];
                    tw.pr.c[7] = v[27];
                    tw.pr.c[8] = v[28];
                    tw.pr.r = new string[5];
                    tw.pr.r[0] = v[207];
                    tw.pr.r[1] = v[208];
                    tw.pr.r[2] = v[209];
                    tw.pr.r[3] = v[210];
                    tw.pr.r[4] = v[211];
                    tw.pr.m = v[212];
                    // PathRSB goes into tw.fo, not tw.pr.
                    tw.fo.PathRSB = v[143];
                    string[] parts = v[60].Split('.');
                    if (parts.Length == 2)
                    {
                        tw.pr.hc = Int32.Parse(parts[1]);
                    }
                    int count = Int32.Parse(parts[0]);
                    tw.pr.h = new string[count];
                    tw.pr.hv = new string[count];
                    for (int q = 0; q < count; q++)
                    {
                        tw.pr.h[q] = v[q + 61];
                        tw.pr.hv[q] = v[q + 61 + 20];
                    }

                    // Parts 160 and 180 each hold a count whose entries follow directly, e.g. "2"
                    // at 160 copies v[161] and v[162] into e.
                    count = Int32.Parse(v[160]);
                    tw.pr.e = new string[count];
                    for (int y = 0; y < count; y++)
                    {
                        tw.pr.e[y] = v[y + 160 + 1];
                    }
                    count = Int32.Parse(v[180]);
                    tw.pr.f = new string[count];
                    for (int y = 0; y < count; y++)
                    {
                        tw.pr.f[y] = v[y + 180 + 1];
                    }
                    a = true;
                }
                catch(Exception)
                {
                }
             }
            return a;
        }

        /// <summary>
        /// Only the icon conversion is guarded; getIcon returns an empty stream when no entry
        /// matches, and building an Icon from it throws, giving false.
        /// </summary>
        bool LoadImages()
        {
            bool a = true;             
            tw.pr.IconVelveviaLogo = getImage("IconVelveviaLogo");
            tw.pr.Logo = getImage("Logo");
            tw.pr.BackGroundMain = getImage("BackGroundMain");
            tw.pr.BackGround = getImage("BackGround");
            try
            {
                tw.pr.IconMain = new Icon(getIcon("IconMain"));
            }
            catch 
            {
                a = false;
            }
            return a;
        }

        /// <summary>
        /// Returns "" when the file is missing or reading throws, and null when the leading bytes
        /// differ from the header built by f. After the header it reads c characters, decodes them
        /// with cFa and keeps the first a of them.
        /// </summary>
        private static string ReadFile(string the,int a, int b, int c)
        {
            string result = "";
            string path;
            // When the host is the setup program itself, the files are under the Velvevia
            // subfolder.
            if (Application.ProductName == "VelteNo")
            {
                path = Application.StartupPath + @"\Velvevia\" + the;
            }
            else
            {
                path = Application.StartupPath + @"\" + the;
            }
            if (File.Exists(path))
            {

                try
                {
                    using (var stream1 = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        using (BinaryReader reader = new BinaryReader(stream1))
                        {
                            // The expected header is tw.num[146] bytes taken from tw.num; t writes
                            // the same bytes before its encoded data, so the two formats match.
                            byte[] header = f(tw.num[146], tw.num, 0);
                            byte[] read = new byte[header.Length];

                            char[] chars = new char[c];

                            reader.Read(read, 0, header.Length);
                            // BinaryReader decodes characters as UTF-8 by default, matching
                            // BinaryWriter in t.
                            reader.Read(chars, 0, c);
                            char[] decoded = new cFa("kamal", a.ToString(), b.ToString(), c.ToString(), "true", null, chars, null).rc;
                            // If decoding yields fewer than a characters the index throws; the
                            // catch then returns whatever was appended so far, and print's
                            // checksum decides whether that text is usable.
                            for (int i = 0; i < a; i++)
                            {
                                result += decoded[i];
                            }
                            reader.Close();
                            stream1.Close();
                            // The comparison runs after decoding, so a mismatch discards a fully
                            // built result.
                            if (!Equality(read, header))
                            {
                                return null;
                            }
                        }
                    }

                }
                catch 
                {
                }
            }

            return result;
        }

		/// <summary>
		/// Returns an empty stream when the pack fails validation or holds no entry named nName.
		/// </summary>
		private MemoryStream getIcon(string nName)
		{
			MemoryStream icon = new MemoryStream();
			// The pack always lives in the Velvevia subfolder under the name in h[1], unlike
			// ReadFile, which also checks the host name.
			string packPath = Application.StartupPath + @"\Velvevia\" + tw.pr.h[1];
			string[] fix = new string[2] { tw.pr.PID.ToString(), tw.pr.NameEN };
			tw.ImageList_Structure pack = ReadImagePack(packPath, fix);
			if ((pack.image != null) && (pack.fileCount > 0))
			{
				FileStream inFile = new FileStream(packPath, FileMode.Open, FileAccess.Read);
				BinaryReader binReader = new BinaryReader(inFile);
				int size1 = Marshal.SizeOf(typeof(tw.ImageMain_Structure));
				int size2 = Marshal.SizeOf(typeof(tw.Image_Structure));
				// Image data is taken to start after a fixed 128-byte prefix, the main record and
				// room for 100 table records, whatever fileCount is.
				byte[] b = new byte[128 + size1 + (size2 * 100)];
				binReader.Read(b, 0, b.Length);
				// Entries are read back to back in table order, so each Length must be exact; if
				// two share a name the later one wins.
				for (int i = 0; i < pack.fileCount; i++)
				{
					b = new byte[pack.image[i].Length];
					binReader.Read(b, 0, b.Length);
					if (pack.image[i].Name == nName)
					{
						icon = new MemoryStream(b);
					}
				}
				inFile.Close();
			}
			return icon;
		}

		private Image getImage(string nName)
		{
			Image image = null;
			string packPath = Application.StartupPath + @"\Velvevia\" + tw.pr.h[1];
			string[] fix = new string[] { tw.pr.PID.ToString(), tw.pr.NameEN };
			tw.ImageList_Structure pack = ReadImagePack(packPath, fix);
			if ((pack.image != null) && (pack.fileCount > 0))
			{
				FileStream inFile = new FileStream(packPath, FileMode.Open, FileAccess.Read);
				BinaryReader binReader = new BinaryReader(inFile);
				int size1 = Marshal.SizeOf(typeof(tw.ImageMain_Structure));
				int size2 = Marshal.SizeOf(typeof(tw.Image_Structure));
				byte[] b = new byte[128 + size1 + (size2 * 100)];
				binReader.Read(b, 0, b.Length);
				for (int i = 0; i < pack.fileCount; i++)
				{
					b = new byte[pack.image[i].Length];
					binReader.Read(b, 0, b.Length);
					if (pack.image[i].Name == nName)
					{
						// The stream is left open because GDI+ needs the source stream for the
						// lifetime of an Image created by Image.FromStream.
						MemoryStream image2 = new MemoryStream(b);
						image = Image.FromStream(image2);
					}
				}
				inFile.Close();
			}
			return image;
		}

        /// <summary>
        /// True only for arrays of equal length with matching bytes; two empty arrays compare
        /// equal.
        /// </summary>
        public static bool Equality(byte[] a1, byte[] b1)
        {
            bool t = false;
            if (a1.Length == b1.Length)
            {
                int s = 0;
                while (s < a1.Length && a1[s] == b1[s])
                {
                    s++;
                }
                if (s == a1.Length)
                {
                    t = true;
                }
            }

            return t;
        }

		/// <summary>
		/// With c = 0, as in every call here, this copies b[0..n-1]; Convert.ToByte throws for
		/// values outside 0 to 255.
		/// </summary>
		private static byte[] f(int n, int[] b, int c)
        {
            byte[] aa = new byte[n];
                for (int i = c; i < n; i++)
                {
                    aa[i] = Convert.ToByte(b[c + i]);
                }
          
            return aa;
        }

		/// <summary>
		/// Fills the table from the pack; image is null on any read error or when the pack's Name
		/// is not "RPL", Version is not 1, or ProductID and ProductName differ from fix. Callers
		/// then check image and fileCount before reading image data.
		/// </summary>
		tw.ImageList_Structure ReadImagePack(string MyPath, string[] fix)
        {
            tw.ImageList_Structure IL = new tw.ImageList_Structure();
            try
            {
                byte[] b;

                int size1 = Marshal.SizeOf(typeof(tw.ImageMain_Structure));
                int size2 = Marshal.SizeOf(typeof(tw.Image_Structure));

                try
                {
                    FileStream inFile = new FileStream(MyPath, FileMode.Open, FileAccess.Read);
                    BinaryReader binReader = new BinaryReader(inFile);
                    byte[] header = f(tw.num[146], tw.num, 0);
                    // The header bytes are skipped here, not compared as ReadFile does.
                    binReader.Read(new byte[header.Length], 0, header.Length);
                    b = new byte[size1];
                    binReader.Read(b, 0, b.Length);
                    
                    // The buffer is pinned so the garbage collector cannot move it while
                    // PtrToStructure reads from its address; the handle is freed right after.
                    GCHandle gcHandle = GCHandle.Alloc(b, GCHandleType.Pinned);
                    tw.ImageMain_Structure IM = (tw.ImageMain_Structure)Marshal.PtrToStructure(gcHandle.AddrOfPinnedObject(), typeof(tw.ImageMain_Structure));
                    gcHandle.Free();
                    
                    IL.ProductName = IM.ProductName;
                    IL.ProductID = IM.ProductID;
                    IL.fileCount = IM.fileCount;
                    IL.Name = IM.Name;
                    IL.CreateDate = IM.CreateDate;
                    IL.Version = IM.Version;
                    IL.image = new tw.Image_Structure[IL.fileCount];

                    b = new byte[size2];

                    for (int i = 0; i < IL.fileCount; i++)
                    {
                        binReader.Read(b, 0, b.Length);
                        GCHandle gcHandle2 = GCHandle.Alloc(b, GCHandleType.Pinned);
                        IL.image[i] = (tw.Image_Structure)Marshal.PtrToStructure(gcHandle2.AddrOfPinnedObject(), typeof(tw.Image_Structure));
                        gcHandle2.Free();
                        // Fixed-length names arrive padded with NUL characters, which are stripped
                        // so comparisons with nName work.
                        IL.image[i].Name = IL.image[i].Name.Replace("\0", "");
                        IL.image[i].Type = IL.image[i].Type.Replace("\0", "");
                    }
                    inFile.Close();
                }
                catch (Exception)
                {
                    IL.image = null;
                }

                if (IL.Name != "RPL" || IL.Version != 1 || IL.ProductID != Int32.Parse( fix[0]) || IL.ProductName != fix[1])
                {
                    IL.image = null;
                }
            }
            catch {
                IL.image = null;
            }

            return IL;
        }
		
		/// <summary>
		/// Re-reads the RSF file with tw.num[145] parts and accepts it only when parts 0 to 2 match
		/// PID, PN and PFolder; then parts 3 and 4 become RSC and RSCP, which k uses for its
		/// registry key.
		/// </summary>
		private bool bi()
        {
            try
            {
                tw.pr.oiu = print(tw.pr.RSF, tw.num[151], tw.num[136], tw.num[155], tw.num[145]);
            }
            catch {
            }
       
             if (tw.pr.oiu != null)
            {
                // Int32.Parse here is outside the try, so a non-numeric first part throws to the
                // caller.
                if (tw.pr.PID == Int32.Parse(tw.pr.oiu[0]) && tw.pr.PN == tw.pr.oiu[1])
                {
                    if (tw.pr.PFolder == tw.pr.oiu[2])
                    {

                        tw.pr.RSC = tw.pr.oiu[3];
                        tw.pr.RSCP = tw.pr.oiu[4];

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The result only reflects bi; missing images leave their fields null without failing.
        /// </summary>
        public bool LoadSetupFiles()
        {
            bool a = true;


            SetupIcon = getImage("SetupIcon");
            SetupSplash = getImage("SetupSplash");

            if (!bi())
            {
                a = false;
            }
            return a;
        }

		/// <summary>
		/// Runs k, n and t in that order; a failure clears the result but does not stop the later
		/// steps. MyPath is a folder, and the RLFN file name is appended, which only the long
		/// layout sets.
		/// </summary>
		public bool x(string sNumber, string MyPath,bool m)
        {
            bool a = true;
            if (!k(tw.pr.RLID.ToString(), sNumber,m))
            {
                a = false;
            }
            if (!n(sNumber))
            {
                a = false;
            }
            MyPath = MyPath + @"\" + tw.pr.RLFN;
            if (!t(sNumber, MyPath, tw.num[151], tw.num[135], tw.num[152]))
            {
                a = false;
            }
            return a;
        }

		/// <summary>
		/// Writes to HKEY_CURRENT_USER\SOFTWARE\RSCP\RSC with value names from RSF parts 10 to 15.
		/// Each input is coded, then the coder's dKey and dData as they stand after that call are
		/// stored too. A null part array makes t[10] throw, which returns false.
		/// </summary>
		private bool k(string iLicenseCustomerID, string iLicenseKey,bool m)
        {
            string[] t = print(tw.pr.RSF, tw.num[151], tw.num[136], tw.num[155], tw.num[145]);
            String ss =@"HKEY_CURRENT_USER\SOFTWARE\" + tw.pr.RSCP + @"\" + tw.pr.RSC;

            byte[] wwa;
            bool f = true;
            try
            {
                cVelveviaCodeing ch = new cVelveviaCodeing();
                // x passes tw.pr.RLID, which both layout readers set to 0.
                wwa = ch.getCoding(iLicenseCustomerID);
                Microsoft.Win32.Registry.SetValue(ss, t[10], wwa, Microsoft.Win32.RegistryValueKind.Binary);
                Microsoft.Win32.Registry.SetValue(ss, t[11], ch.dKey, Microsoft.Win32.RegistryValueKind.Binary);
                Microsoft.Win32.Registry.SetValue(ss, t[12], ch.dData, Microsoft.Win32.RegistryValueKind.Binary);
                wwa = ch.getCoding(iLicenseKey);
                Microsoft.Win32.Registry.SetValue(ss, t[13], wwa, Microsoft.Win32.RegistryValueKind.Binary);
                Microsoft.Win32.Registry.SetValue(ss, t[14], ch.dKey, Microsoft.Win32.RegistryValueKind.Binary);
                Microsoft.Win32.Registry.SetValue(ss, t[15], ch.dData, Microsoft.Win32.RegistryValueKind.Binary);
            }
            catch
            {
                f = false;
            }
            return f;
        }

        /// <summary>
        /// Writes the file only when sNumber is shorter than a: any old file is replaced, the
        /// characters are padded with NULs to a, encoded with cFa using the real length, and
        /// written after the same header ReadFile checks. Longer input shows a message with the
        /// length and returns false; file errors are not caught.
        /// </summary>
        private bool t(string sNumber, string MyPath, int a, int b, int c)
        {
            if (sNumber.Length < a)
            {
                if (System.IO.File.Exists(MyPath))
                {
                    System.IO.File.Delete(MyPath);
                }
                FileStream oFileStream = new FileStream(MyPath, System.IO.FileMode.CreateNew);
                BinaryWriter binWriter = new BinaryWriter(oFileStream);
                char[] b1 = new char[a];
                char[]  temp1;
                for (int i = 0; i < sNumber.Length; i++)
                {
                    b1[i] = Convert.ToChar(sNumber.Substring(i, 1));
                }
                temp1 = new Velvevia.cFa("kamal", sNumber.Length.ToString(), b.ToString(), c.ToString(), "false", null, b1, null).rc;
                binWriter.Write(Velvevia.cCS.f(tw.num[146], tw.num, 0));
                binWriter.Write(temp1);
                binWriter.Close();
                oFileStream.Close();
                return true;
            }
            else
            {
                MessageBox.Show("تجاوز الحد الأقصى لعدد الأحرف: " + sNumber.Length);
            }
            return false;
        }

        /// <summary>
        /// Writes to the same key as Installer.WriteDefaultSettings.
        /// </summary>
        private bool n(string a_Key)
        {
            string a = "HKEY_CURRENT_USER\\SOFTWARE\\" + tw.pr.Company + "\\" + tw.pr.RTitle;
            string wwa;
            bool f = true;

            string mm_Key = "";
            string res_Key = "";
            // Uses the first 25 characters of a_Key, each after the same fixed filler, giving 25 ×
            // 30 = 750 characters. A shorter key makes Substring throw outside any try, and the
            // exception leaves x.
            for (int i = 0; i < 25; i++)
            {
                res_Key = "6Z8X6OP5FH7VW3FS5DGKL9B7EDFGH";
                mm_Key = mm_Key + res_Key + a_Key.Substring(i, 1);
            }
            wwa = mm_Key;
            try
            {
                Microsoft.Win32.Registry.SetValue(a, "wrtyfook", wwa, Microsoft.Win32.RegistryValueKind.String);
            }
            catch
            {
                f = false;
                return f;
            }
            // These writes and CustomerName below are outside the try blocks, so their exceptions
            // propagate.
            Microsoft.Win32.Registry.SetValue(a, "PathDBDefault", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\" + tw.pr.Company + @"\" + tw.pr.PFolder + @"\data\" + tw.pr.Company + tw.pr.NameEN + ".mdf", Microsoft.Win32.RegistryValueKind.String);
            Microsoft.Win32.Registry.SetValue(a, "MicrosoftAccessDriver", "Driver={Microsoft Access Driver (*.mdb, *.accdb)};", Microsoft.Win32.RegistryValueKind.String);
            // The starting value is overwritten before any write.
            Int64 b = System.Convert.ToInt64(18890647701260);
            try
            {
                b = 19546465656;
                Microsoft.Win32.Registry.SetValue(a, "Demo", b, Microsoft.Win32.RegistryValueKind.QWord);
                b = 29546465656;
                Microsoft.Win32.Registry.SetValue(a, "SystemType", b, Microsoft.Win32.RegistryValueKind.QWord);
                b = 89546465656;
                Microsoft.Win32.Registry.SetValue(a, "asbright", b, Microsoft.Win32.RegistryValueKind.QWord);
                b = 0;
                Microsoft.Win32.Registry.SetValue(a, "ha", b, Microsoft.Win32.RegistryValueKind.QWord);
            }
            catch
            {
                f = false;
                return f;
            }
            Microsoft.Win32.Registry.SetValue(a, "CustomerName", tw.pr.CNa, Microsoft.Win32.RegistryValueKind.String);
            return f;
        }
    }
}
