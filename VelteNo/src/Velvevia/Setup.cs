/*
 * Holds the serial-code and data-packing helpers the program calls, plus a few platform utilities.
 * cFa runs one operation per instance: its constructor picks a routine by the opcode P1, parses
 * the other string arguments for it, and leaves the output in r, rn, rs or rc, so a caller builds
 * an instance and reads the field that matches the opcode. Its routines pad text with random
 * filler and strip it again, turn a number plus tw.pr.PID into a checksummed letter code (dr) that
 * dn turns back into the number, pack several strings behind hexadecimal length headers and unpack
 * them, and issue or verify name-based serials of 40 or 25 characters. cIniFile reads INI files
 * through kernel32, and cVelveviaAssembly gathers assembly attributes and holds the
 * single-instance mutex in tw.m. cVelveviaCodeing encrypts and decrypts text with TripleDES and
 * reads and moves the system clock, and tt holds the shared enumerations and version constants.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace Velvevia
{
    /// <summary>
    /// Each instance does exactly one job chosen in the constructor; only the result field written
    /// by that job is meaningful, and the other fields keep their defaults (r stays "err" when the
    /// job writes rn, rs or rc).
    /// </summary>
    class cFa
    {


        /// <summary>
        /// Output of "dn": the decoded number, or -1 when any of dn's checks fails.
        /// </summary>
        public int rn;
        /// <summary>
        /// String output of g1, dr, jf, j1, x3_put and the three S routines; it is null for an
        /// unknown opcode.
        /// </summary>
        public string r;
        /// <summary>
        /// Output of "x3_get": one entry per packed string.
        /// </summary>
        public string[] rs;
        /// <summary>
        /// Output of "faisl" and "kamal".
        /// </summary>
        public char[] rc;

        /// <summary>
        /// P1 is the opcode. P2 to P6 carry numbers and flags as text and are parsed per case, so a
        /// value that int.Parse or Convert.ToBoolean rejects throws out of the constructor. P7 is
        /// read only by faisl, and P8 only by x3_put.
        /// </summary>
        public cFa(string P1,
                   string P2,
                   string P3,
                   string P4,
                   string P5,
                   string P6,
                   char[] P7,
                   string[] P8
            )
        {
            // Preset so that jobs which fill rn, rs or rc still leave a known value in r.
            r = "err";
            switch (P1)
            {
                case "g1":
                    // Convert.ToBoolean accepts "True" or "False" in any letter case and turns a
                    // null string into false.
                    bool g1CodeOpen = Convert.ToBoolean(P3);
                    bool g1_2 = false;
                    // P4 is optional. Null keeps g1 at five filler characters per real one, and
                    // "true" lowers it to two.
                    if (P4 == null)
                    { g1_2 = false; }
                    else
                    { g1_2 = Convert.ToBoolean(P4); }
                    r = g1(P2, g1CodeOpen, g1_2);
                    break;
                case "dr":
                    // The output also depends on tw.pr.PID, so the same number gives a different
                    // code under another PID.
                    r = dr(int.Parse(P2));
                    break;
                case "dn":
                    // P3 is the PID that dn checks against. Text that is not an integer makes
                    // TryParse leave it at 0.
                    rn = dn(P2, P3);
                    break;
                case "jf":
                    bool jfMyCodeOpen = Convert.ToBoolean(P3);
                    r = jf(P2, jfMyCodeOpen);
                    break;
                case "kamal":
                case "faisl":
                    //P7 =M
                    //P2 =TL
                    //P3 =CL
                    //P4 =MCL
                    //P5 =CO
                    bool zfaisl = Convert.ToBoolean(P5);
                    // The arguments map as the comments above say: M is the source, TL is the
                    // count of real characters, CL is the stride, MCL is the padded length, and CO
                    // selects decoding.
                    rc = faisl(P7, int.Parse(P2), int.Parse(P3), int.Parse(P4), zfaisl);
                    break;
                case "j1":
                    bool j1MyCodeOpen = Convert.ToBoolean(P3);
                    r = j1(P2, j1MyCodeOpen, int.Parse(P4));
                    break;
                case "x3_get":
                    rs = x3_get(P2, int.Parse(P3));
                    break;
                case "x3_put":
                    // P2 is the number of slots to pack, which may differ from P8.Length; x3_put
                    // pads missing slots with empty strings.
                    r = x3_put(P8, int.Parse(P2));
                    break;
                case "S40":
                    // P4 is the integer value of tt.enTau: 0 (Get) issues a serial for the name in
                    // P2, and 1 (Check) verifies the serial in P3 and returns it, or "" when it
                    // fails.
                    r = S40(P2, P3, (tt.enTau)int.Parse(P4));
                    break;
                case "S25":
                    r = S25(P2, P3, (tt.enTau)int.Parse(P4));
                    break;
                case "S15":
                    r = S15(P2, P3, (tt.enTau)int.Parse(P4));
                    break;
                default:
                    // An unknown opcode yields null rather than "err", so callers can tell it
                    // apart from a g1 failure.
                    r = null;
                    break;
            }

        }

        /// <summary>
        /// With z false, every character of s is followed by c random characters from cc. c is 5,
        /// or 2 when z1 is true. With z true, the string is read back by keeping every (c+1)th
        /// character from index 0. Example with z1 true: "AB" might become "A4GB7F", and decoding
        /// keeps indices 0 and 3, which gives "AB". Decoding must use the same z1 as encoding, or
        /// it picks up filler.
        /// </summary>
        private string g1(string s, bool z, bool z1 = false)
        {
            // Null passes through unchanged in both directions.
            if (s == null)
            {
                return s;
            }

            // Any exception in the body is returned as the string "err" instead of propagating.
            try
            {
                int ll = s.Length;
                int c = 5;
                if (z1)
                { c = 2; }

                string cc = "FGHJKL45670";
                string r = "";

                if (z == false)
                {
                    Random R = new Random();
                    for (int i = 0; i < ll; i++)
                    {
                        // One real character comes first in each group of c+1, which is the
                        // position the decode branch reads.
                        r += s.Substring(i, 1); ;
                        for (int i2 = 0; i2 <= c - 1; i2++)
                        {
                            r += cc.Substring(R.Next(cc.Length), 1);
                        }
                    }
                }
                else if (z == true)
                {
                    // The step of 1 + c jumps over each block of filler. An input whose length is
                    // not a multiple of c+1 still contributes the first character of its last
                    // partial group.
                    for (int i = 0; i < ll; i = i + 1 + c)
                    {
                        r += s.Substring(i, 1);
                    }
                }
                return r;
            }
            catch
            {
                return "err";
            }
        }

        /// <summary>
        /// Uses the same padding scheme as g1, but with a fixed three filler characters drawn from
        /// its own pool and no try/catch. Example: "XY" encodes to eight characters such as
        /// "X1A3Y9F0", and decoding reads indices 0 and 4.
        /// </summary>
        private string jf(string sOldCode, bool MyCodeOpen)
        {
            int CodeLength = sOldCode.Length;
            int RadomCodeLength = 3;
            string MyRadomStr = "ABCDEF1234567890";
            string MyStr = "";
            if (MyCodeOpen == false)
            {
                Random objRandom2 = new Random();
                for (int RadomCodeNumber = 0; RadomCodeNumber < CodeLength; RadomCodeNumber++)
                {
                    MyStr = MyStr + sOldCode.Substring(RadomCodeNumber, 1);
                    for (int ir = 0; ir <= RadomCodeLength - 1; ir++)
                    {
                        MyStr = MyStr + MyRadomStr.Substring(objRandom2.Next(MyRadomStr.Length), 1);
                    }
                }
            }
            else if (MyCodeOpen == true)
            {
                // The step of 4 matches the three filler characters added per real character when
                // encoding.
                for (int RadomCodeNumber = 0; RadomCodeNumber < CodeLength; RadomCodeNumber += RadomCodeLength + 1)
                {
                    MyStr = MyStr + sOldCode.Substring(RadomCodeNumber, 1);
                }
            }
            return MyStr;
        }

        /// <summary>
        /// The char-array form of the padding. Encoding puts M[0..TL-1] at indices 0, CL, 2CL and
        /// so on of an MCL-long array, with random chars below 255 between them. Decoding reads
        /// those same indices back. Example with TL=3, CL=4, MCL=20: the real chars land at 0, 4
        /// and 8, and decoding returns M[0], M[4] and M[8].
        /// </summary>
        private char[] faisl(char[] M, int TL, int CL, int MCL, bool CO)
        {
            char[] r = new char[1];
            char[] Move_Char = M;
            if (CO == false)
            {
                r = new char[MCL];
                Random objRandom2 = new Random();
                int c = 0;
                // While real characters remain, each stride writes the real char at i and CL
                // random chars after it. The last of these, at i+CL, is overwritten by the next
                // real char.
                for (int i = 0; i <= MCL; i += CL)
                {
                    if (c < TL)
                    {
                        r[i] = Move_Char[c];
                        for (int j = 0; j <= CL - 1; j++)
                        {
                            r[i + j + 1] = (char)objRandom2.Next(255); ;
                        }
                        c++;
                    }
                    else
                    {
                        // Once all TL characters are placed, each remaining stride fills only CL-1
                        // slots and stops at MCL. In the example, positions 15 and 19 keep the
                        // default '\0'.
                        for (int j = 0; j < CL - 1; j++)
                        {
                            if (i + j >= MCL)
                            { break; }
                            r[i + j] = (char)objRandom2.Next(255); ;
                        }
                    }

                }

            }
            else if (CO == true)
            {
                // The result is exactly TL long. The loop stops after TL picks even if MCL would
                // allow more strides.
                r = new char[TL];
                int c = 0;
                for (int i = 0; i <= MCL; i = i + CL)
                {
                    if (c >= TL)
                    { break; }
                    r[c] = Move_Char[i];
                    c++;
                }

            }
            return r;
        }

        /// <summary>
        /// Uses the same padding as jf, but the caller chooses how many filler characters follow
        /// each real one, and they come from a different pool. Example with CodeLength 2: "AB"
        /// becomes six characters, and decoding steps by 3, reading indices 0 and 3.
        /// </summary>
        private string j1(string sOldCode, bool MyCodeOpen, int CodeLength)
        {
            int OldCodeLength = sOldCode.Length;
            // Encoding and decoding both clamp the count to at least 1, so a pair of calls with 0
            // or a negative count still agree.
            if (CodeLength < 1)
            {
                CodeLength = 1;
            }

            string MyRadomStr = "AbCdEwXyZ123456789.0";
            string MyStr = "";
            if (MyCodeOpen == false)
            {
                Random objRandom = new Random();
                for (int RadomCodeNumber = 0; RadomCodeNumber < OldCodeLength; RadomCodeNumber++)
                {
                    MyStr = MyStr + sOldCode.Substring(RadomCodeNumber, 1);
                    for (int ir = 0; ir <= CodeLength - 1; ir++)
                    {
                        MyStr = MyStr + MyRadomStr.Substring(objRandom.Next(MyRadomStr.Length), 1);
                    }
                }
            }
            else if (MyCodeOpen == true)
            {
                for (int RadomCodeNumber = 0; RadomCodeNumber < OldCodeLength; RadomCodeNumber = RadomCodeNumber + CodeLength + 1)
                {
                    MyStr = MyStr + sOldCode.Substring(RadomCodeNumber, 1);
                }
            }
            return MyStr;
        }


        /// <summary>
        /// Encodes number under tw.pr.PID into a code that dn reverses. Two offset values, b1 and
        /// b2, are each given a decimal digit-sum prefix, written in hex with some digits swapped
        /// for letters, and joined. A five-character tag is then inserted: two characters for the
        /// digit count of number, two for its digit sum, and one for the PID.
        /// </summary>
        private string dr(int number)
        {
            ulong _number = (ulong)Convert.ToInt64(number);
            // Example with PID 1 and number 5: b1 = 1234567897 + 11987654 + 5 = 1246555556, and b2
            // = 9095135742 - 11987654 - 5 = 9083148083.
            ulong b1 = 1234567897 + (11987654 * (ulong)tw.pr.PID) + _number;
            ulong b2 = 9095135742 - (11987654 * (ulong)tw.pr.PID) - _number;

            string n1 = b1.ToString();
            string n2 = b2.ToString();

            string _pidStr;
            // PIDs 10 to 35 map to 'A' to 'Z' through char code PID + 55 (10 becomes 'A'), higher
            // PIDs become "Z", and 0 to 9 stay as digits. dn repeats this mapping for its check.
            if (tw.pr.PID > 35)
            { _pidStr = "Z"; }
            else if (tw.pr.PID > 9)
            {
                _pidStr = Convert.ToChar((tw.pr.PID + 55)).ToString();
            }
            else if (tw.pr.PID < 10)
            {
                _pidStr = tw.pr.PID.ToString();
            }
            else if (tw.pr.PID < 0)
            { _pidStr = "0"; }
            else
            { _pidStr = "0"; }




            int ll;
            int sumx = 0;
            for (int i = 0; i < n1.Length; i++)
            {
                sumx = sumx + int.Parse(n1.Substring(i, 1));
            }
            // The digit sum is put in front as a checksum, and dn compares it with the remaining
            // digits. In the example, b1's digits sum to 44, which gives "441246555556".
            n1 = sumx + n1;

            ll = n2.Length;
            int sumy = 0;
            for (int i = 0; i < n2.Length; i++)
            {
                sumy = sumy + int.Parse(n2.Substring(i, 1));
            }
            n2 = sumy + n2;

            // The decimal string is parsed as ulong and written as uppercase hex. The digits 0, 1,
            // 2 and 5 are then replaced by W, T, Y and G. These letters are not hex digits, so dn
            // can map them back unambiguously.
            n1 = string.Format("{0:X}", ulong.Parse(n1));
            n1 = n1.Replace("0", "W");
            n1 = n1.Replace("1", "T");
            n1 = n1.Replace("2", "Y");
            n1 = n1.Replace("5", "G");

            // The second half uses its own letter map (H, K, X, P for 0, 1, 2, 7), and dn undoes
            // it separately.
            n2 = string.Format("{0:X}", ulong.Parse(n2));
            n2 = n2.Replace("0", "H");
            n2 = n2.Replace("1", "K");
            n2 = n2.Replace("2", "X");
            n2 = n2.Replace("7", "P");

            string fj = "";

            fj = n1 + n2;

            string lx;
            // lx holds the number of decimal digits in number. It is padded to two characters
            // below, so the tag field is always two characters wide.
            lx = number.ToString().Length.ToString();
            string s1;
            lx = number.ToString().Length.ToString();
            int n;
            n = 0;
            for (int i = 0; i < number.ToString().Length; i++)
            {
                n = n + int.Parse(number.ToString().Substring(i, 1));
            }

            if (number.ToString().Length < 10)
            {
                lx = "0" + lx;
            }
            else
            {
                lx = lx;
            }


            // The digit sum of number is padded to two characters as well, which is what dn's
            // Substring(2, 2) expects.
            if (n < 10)
            {
                s1 = "0" + n.ToString();
            }
            else
            {
                s1 = n.ToString();
            }

            // Zeros and ones in the tag become N and M, and dn reverses this before comparing.
            lx = lx.Replace("0", "N");
            lx = lx.Replace("1", "M");

            s1 = s1.Replace("0", "N");
            s1 = s1.Replace("1", "M");


            string l1;
            // Example with number 5 and PID 1: lx "01" becomes "NM", s1 "05" becomes "N5", and the
            // tag is "NMN51".
            l1 = lx + s1 + _pidStr;

            int q2;
            q2 = 0;
            // q2 takes the values 4, 8, 12, 16 and 20 in the string as it grows. The tag
            // characters therefore end up at exactly those indices of the result, which are the
            // positions dn pulls them from.
            for (int i = 0; i < 5; i++)
            {
                q2 = q2 + 4;

                fj = fj.Insert(q2, l1.Substring(i, 1));
            }

            return fj;
        }

        /// <summary>
        /// Reverses dr. It strips the tag, rebuilds both halves from hex, checks both checksums,
        /// removes the PID-dependent offsets, requires both halves to give the same number, and
        /// compares that number's digit count, digit sum and PID character with the tag. It returns
        /// the number, or -1 when any check fails. The code must hold at least 25 characters, or
        /// Substring throws.
        /// </summary>
        private int dn(string l, string _c)
        {

            int c = 0;
            Int32.TryParse(_c, out c);
            // Uppercasing lets lowercase input decode, because every letter dr produces is
            // uppercase.
            l = l.ToUpper();

            if (l.Length == 0)
            {
                l = "0";
            }
            int b = 24;
            string lBacup = "";
            string lx = l;

            // Tag characters are removed at 20, 16, 12, 8 and 4, working from the back so that
            // each removal leaves the earlier indices valid. They are read from the untouched copy
            // lx, and prepending puts them back in tag order.
            for (int i = 0; i < 5; i++)
            {
                b = b - 4;
                lBacup = lx.Substring(b, 1) + lBacup;

                l = l.Remove(b, 1);


            }

            string n1, n2;
            // Each half is taken as exactly ten characters after the five tag characters are gone.
            n1 = l.Substring(0, 10);
            n2 = l.Substring(10, 10);

            string i_lx, i_s1;
            i_lx = lBacup.Substring(0, 2);
            i_s1 = lBacup.Substring(2, 2);

            string pf;
            pf = lBacup.Substring(4, 1);

            n1 = n1.Replace("W", "0");
            n1 = n1.Replace("T", "1");
            n1 = n1.Replace("Y", "2");
            n1 = n1.Replace("G", "5");


            // Parsing as hex restores the decimal string with its two-digit checksum prefix, for
            // example "441246555556".
            n1 = Convert.ToInt64(n1, 16).ToString();


            n2 = n2.Replace("H", "0");
            n2 = n2.Replace("K", "1");
            n2 = n2.Replace("X", "2");
            n2 = n2.Replace("P", "7");
            n2 = Convert.ToInt64(n2, 16).ToString();

            i_lx = i_lx.Replace("N", "0");
            i_lx = i_lx.Replace("M", "1");
            i_s1 = i_s1.Replace("N", "0");
            i_s1 = i_s1.Replace("M", "1");

            bool zd = true;

            string fsn = n1.Length.ToString();
            int SumN = 0;
            // The first two digits are the stored checksum, and the rest must sum to it. In the
            // example, 44 is checked against 1+2+4+6+5+5+5+5+5+6 = 44.
            int fk1 = int.Parse(n1.Substring(0, 2));
            n1 = n1.Substring(2);
            for (int i = 0; i < n1.Length; i++)
            {
                SumN = SumN + int.Parse(n1.Substring(i, 1));
            }

            if (SumN != fk1)
            {
                zd = false;
            }
            string fx = n2.Length.ToString();
            int Sumx = 0;
            int fk2 = int.Parse(n2.Substring(0, 2));
            n2 = n2.Substring(2);
            for (int i = 0; i < n2.Length; i++)
            {
                Sumx = Sumx + int.Parse(n2.Substring(i, 1));
            }

            if (Sumx != fk2)
            {
                zd = false;
            }


            ulong db1 = 0;
            ulong db2 = 0;
            try
            {
                db1 = ulong.Parse(n1);
                db2 = ulong.Parse(n2);
                // Undoes dr's offsets. From the example with c = 1: db1 = 1246555556 - 1234567897
                // - 11987654 = 5, and db2 = 9095135742 - 11987654 - 9083148083 = 5. A different c,
                // or an altered half, makes the two disagree.
                db1 = db1 - 1234567897 - (11987654 * ((ulong)c));
                db2 = 9095135742 - (11987654 * ((ulong)c)) - db2;
            }
            catch { }

            if (db1 == db2 & zd != false)
            {
                if (1 == 1)
                {
                    int i_lx2, i_s2;
                    i_lx2 = db1.ToString().Length;

                    i_s2 = 0;
                    for (int i = 0; i < db1.ToString().Length; i++)
                    {
                        i_s2 = i_s2 + int.Parse(db1.ToString().Substring(i, 1));
                    }

                    // Parsing and reprinting removes the padding zero ("01" becomes "1") before
                    // the comparison with db1's digit count.
                    i_lx = int.Parse(i_lx).ToString();
                    if (i_lx2 != int.Parse(i_lx))
                    { zd = false; }
                    if (i_s2 != int.Parse(i_s1))
                    { zd = false; }


                    // Repeats dr's PID-to-character mapping, so a code issued under one PID fails
                    // under another.
                    if (c > 35)
                    {
                        if (pf != "Z")

                        { zd = false; }
                    }
                    else if (c > 9)
                    {
                        if (pf != Convert.ToChar((c + 55)).ToString())
                        { zd = false; }
                    }
                    else if (c < 10)
                    {
                        if (pf != c.ToString())
                        { zd = false; }
                    }
                    else if (c < 0)
                    {
                        if (pf != "0")
                        { zd = false; }
                    }
                    else
                    { if (pf != "0")
                        { zd = false; } }

                }
            }
            else
            {
                zd = false;
            }

            if (zd == false) {
              return -1;
            }
 
            return (int)db1;

        }

        /// <summary>
        /// Packs up to xCount strings into one. A three-hex-digit length is written per slot, all
        /// contents follow in order, and the whole is prefixed by its own four-hex-digit length.
        /// Example: ["ab", "xyz"] with xCount 2 gives "002003abxyz" (11 chars, hex B), so the
        /// result is "000B002003abxyz". x3_get can read it back only if each string is under 4096
        /// chars and the body under 65536.
        /// </summary>
        private string x3_put(string[] data, int xCount)
        {
            int[] tl = new int[xCount];
            string[] wf = new string[xCount];
            string n1 = "";
            string n2 = "";
            string n = "";
            for (int s = 0; s < xCount; s++)
            {
                // Slots past the end of data are packed as empty strings, so the header always has
                // xCount entries.
                if (s >= data.Length)
                {
                    tl[s] = 0;
                    wf[s] = "";
                }
                else
                {
                    tl[s] = data[s].Length;
                    wf[s] = data[s];
                }
            }
            for (int s = 0; s < xCount; s++)
            {
                string n5 = string.Format("{0:X}", tl[s]);
                if (n5.Length == 1)
                {
                    n1 = n1 + "00" + n5;
                }
                else if (n5.Length == 2)
                {
                    n1 = n1 + "0" + n5;
                }
                else
                {
                    n1 = n1 + n5;
                }
                n2 = n2 + wf[s];

            }
            n = n1 + n2;
            // The outer length counts the headers and the contents, and x3_get uses it to cut the
            // body.
            string x = string.Format("{0:X}", n.Length);
            if (x.Length == 1)
            {
                n = "000" + x + n;

            }
            else if (x.Length == 2)
            {
                n = "00" + x + n;
            }
            else if (x.Length == 3)
            {
                n = "0" + x + n;
            }
            else
            {
                n = x + n;
            }

            return n;


        }

        /// <summary>
        /// Reverses x3_put. It reads the four-hex-digit body length, then xCount three-digit
        /// lengths, and slices each string from the body starting just after the headers. Example:
        /// "000B002003abxyz" gives "ab" and "xyz".
        /// </summary>
        private string[] x3_get(string code, int xCount)
        {
            int t4 = 4;
            int q3 = 3;

            string[] r = new string[xCount];
            // An empty code returns xCount nulls.
            if (code.Length > 0)
            {
                try
                {
                    int cx = int.Parse(code.Substring(0, t4), System.Globalization.NumberStyles.HexNumber);
                    string ce = code.Substring(t4, cx);
                    int ai = (xCount) * (q3);
                    for (int i = 0; i < xCount; i++)
                    {
                        int n = int.Parse(ce.Substring(i * q3, q3), System.Globalization.NumberStyles.HexNumber);
                        r[i] = ce.Substring(ai, n);
                        ai = ai + n;
                    }
                }
                catch (Exception) { }
            }
            return r;

        }

        /// <summary>
        /// Builds a name signature and either embeds it in a 40-character serial or checks that a
        /// serial carries it. The signature takes the sum of the name's char codes and replaces
        /// each decimal digit d with NameChars[d]. Example: "AB" sums to 65 + 66 = 131, which gives
        /// NameChars[1], NameChars[3], NameChars[1] = "DFD".
        /// </summary>
        private string S40(string NameSN, string SerialNumber, tt.enTau Want)
        {
            ulong s=0;
            string XNS="";
            string tmp="";

            ulong Sum = 0;
            int r = 0;
            int sc = 0;
            string myPSNs = "";
            string myPSN = "QWERTYUIOPASDFGHJKLZXCVBNM1234567890";
            string[] NameChars = new string[] { "C", "D", "Z", "F", "G", "H", "W", "L", "M", "N" };
            // The filler pool is the alphabet-and-digit string minus the ten signature letters.
            // Filler therefore never contains a signature letter, and Check can strip it all away.
            for (int i1 = 0; i1 <= 9; i1++)
            {
                myPSN = myPSN.Replace(NameChars[i1], "");
            }

            for (int i = 0; i <= NameSN.Length - 1; i++)
            {
                XNS = NameSN.Substring(i, 1);
                s = Convert.ToChar(XNS);
                Sum = Sum + s;
            }

            tmp = Sum.ToString();

            XNS = "";
            for (int i = 0; i < Sum.ToString().Length; i++)
            {
                r = int.Parse(tmp.Substring(i, 1));
                XNS = XNS + NameChars[r];
            }


            myPSNs = XNS;


            switch (Want)
            {
                case tt.enTau.Get:
                    int gi = 0;
                    XNS = "";
                    Random rndBlockNo = new Random();

                    for (int i = 0; i < 40; i++)
                    {
                        // Signature letters go at indices 0, 5, 10 and so on until they run out,
                        // and every other position gets a random filler character. With "DFD", the
                        // letters sit at 0, 5 and 10.
                        if ((((gi) * 5)) == i && (gi) < myPSNs.Length)
                        {
                            XNS = XNS + myPSNs.Substring(gi, 1);
                            gi = gi + 1;
                        }
                        else
                        {
                            r = rndBlockNo.Next(myPSN.Length);
                            XNS = XNS + myPSN.Substring(r, 1);
                        }

                    }
                    SerialNumber = XNS;
                    break;
                case tt.enTau.Check:
                    tmp = SerialNumber;
                    XNS = "";
                    // Removing every filler character leaves only the signature letters in their
                    // original order. The serial passes when what remains equals the signature,
                    // and otherwise "" is returned.
                    for (int i = 0; i < myPSN.Length; i++)
                    {
                        XNS = myPSN.Substring(i, 1);
                        tmp = tmp.Replace(XNS, "");
                    }
                    if (tmp != myPSNs)
                    {
                        SerialNumber = "";
                    }
                    break;
            }

            return SerialNumber;
        }

        /// <summary>
        /// Builds a 25-character serial: five random key letters, a 15-hex-digit value derived from
        /// the name, and five check characters. Check accepts a serial when each key letter is in
        /// BaseKeyP, the mirrored tail character is the BaseKeyPs entry at the same index, and the
        /// middle equals the name value. It returns the serial, or "".
        /// </summary>
        private string S25(string NameSN, string SerialNumber, tt.enTau Want)
        {
            int com2_sum;
            com2_sum = 0;

            string com3_a;
            string com3_Plus = "";
            string BaseKeyP = "234ABCDEFGHKMPST";
            string BaseKeyPs = "66778899VVWWXXYY";
            int k;
            int LetterHEXz;
            string BaseKeys = "";
            string BaseKeyx = "";
            string BaseKeyH = "";

            com2_sum = 0;
            int Len;
            for (int i = 0; i <= NameSN.Length - 1; i++)
            {
                com3_a = NameSN.Substring(i, 1);
                Len = Convert.ToChar(com3_a);
                com2_sum = com2_sum + Len;
            }

            com3_a = "";
            com3_a = com2_sum.ToString().Length.ToString() + com2_sum.ToString() + com2_sum.ToString();
            // The zero padding makes the number of zeros equal 19 minus the length of the first
            // com3_a. Example: "AB" sums to 131, the first com3_a is "3131131" (7 characters),
            // which gives 12 zeros, and the result is "134" + 12 zeros + "131". That is 18 digits,
            // and it becomes a 15-digit hex BaseKeyH.
            for (int i = 19; i > com3_a.Length; i--)
            {
                com3_Plus = com3_Plus + "0";
            }
            com3_a = ( com2_sum.ToString().Length + com2_sum).ToString() + com3_Plus + com2_sum.ToString();

            BaseKeyH = string.Format("{0:X}", ulong.Parse(com3_a));


            switch (Want)
            {
                case tt.enTau.Get:
                    Random b = new Random();

                    for (int i = 0; i <= 8; i = i + 2)
                    {
                        // Next(Length - 1) draws indices 0 to 14, so the last character of
                        // BaseKeyP is never issued, although Check would accept it.
                        k = b.Next(BaseKeyP.Length - 1);
                        BaseKeys = BaseKeys + BaseKeyP.Substring(k, 1);
                        // The paired character is prepended, so the tail reads in reverse. The
                        // i-th key letter matches tail position 4 - i.
                        BaseKeyx = BaseKeyPs.Substring(k, 1) + BaseKeyx;
                    }

                    SerialNumber = BaseKeys + BaseKeyH + BaseKeyx;
                    break;
                case tt.enTau.Check:
                    if (SerialNumber.Length == 25)
                    {
                        BaseKeys = SerialNumber.Substring(0, 5);
                        BaseKeyx = SerialNumber.Substring(20, 5);
                        bool isOk;
                        for (int i = 0; i <= 4; i++)
                        {
                            k = BaseKeyP.IndexOf(BaseKeys.Substring(i, 1));
                            if (k == -1)
                            {
                                SerialNumber = "";
                                break;
                            }
                            // A blank SerialNumber here makes the Length test below produce "" for
                            // the middle. That avoids Substring on an empty string and keeps the
                            // result empty.
                            if (BaseKeyx.Substring(4 - i, 1) != BaseKeyPs.Substring(k, 1))
                            {
                                SerialNumber = "";
                                break;
                            }
                        }
                        string strKsa;
                        strKsa = SerialNumber.Length == 25 ? SerialNumber.Substring(5, 15) : "";
                        if (BaseKeyH != strKsa)
                        {
                            SerialNumber = "";
                        }
                    }
                    else
                    {
                        SerialNumber = "";
                    }
                    break;
            }

            return SerialNumber;
        }

        /// <summary>
        /// Works exactly like S25, except each char code is multiplied by mutEn (100) before
        /// summing, so the same name gives a different middle block. Example: "AB" gives 13100, the
        /// first com3_a is 11 characters, which gives 8 zeros, and com3_a becomes "13105" + 8 zeros
        /// + "13100".
        /// </summary>
        private string S15(string NameSN, string SerialNumber, tt.enTau Want)
        {
            int com2_sum;
            com2_sum = 0;

            string com3_a;
            string com3_Plus = "";
            string BaseKeyP = "234ABCDEFGHKMPST";
            string BaseKeyPs = "66778899VVWWXXYY";
            int k;
            int LetterHEXz;
            string BaseKeys = "";
            string BaseKeyx = "";
            string BaseKeyH = "";
            int mutEn = 100;

            com2_sum = 0;
            int Len;
            for (int i = 0; i <= NameSN.Length - 1; i++)
            {
                com3_a = NameSN.Substring(i, 1);
                Len = Convert.ToChar(com3_a);
                com2_sum = com2_sum + ((Len) * mutEn);
            }

            com3_a = "";
            com3_a = com2_sum.ToString().Length.ToString() + com2_sum.ToString() + com2_sum.ToString();
            for (int i = 19; i > com3_a.Length; i--)
            {
                com3_Plus = com3_Plus + "0";
            }
            com3_a = ( com2_sum.ToString().Length + com2_sum).ToString() + com3_Plus + com2_sum.ToString();

            BaseKeyH = string.Format("{0:X}", ulong.Parse(com3_a));


            switch (Want)
            {
                case tt.enTau.Get:
                    Random b = new Random();

                    for (int i = 0; i <= 8; i = i + 2)
                    {
                        k = b.Next(BaseKeyP.Length - 1);
                        BaseKeys = BaseKeys + BaseKeyP.Substring(k, 1);
                        BaseKeyx = BaseKeyPs.Substring(k, 1) + BaseKeyx;
                    }

                    SerialNumber = BaseKeys + BaseKeyH + BaseKeyx;
                    break;
                case tt.enTau.Check:
                    if (SerialNumber.Length == 25)
                    {
                        BaseKeys = SerialNumber.Substring(0, 5);
                        BaseKeyx = SerialNumber.Substring(20, 5);
                        bool isOk;
                        for (int i = 0; i <= 4; i++)
                        {
                            k = BaseKeyP.IndexOf(BaseKeys.Substring(i, 1));
                            if (k == -1)
                            {
                                SerialNumber = "";
                                break;
                            }
                            if (BaseKeyx.Substring(4 - i, 1) != BaseKeyPs.Substring(k, 1))
                            {
                                SerialNumber = "";
                                break;
                            }
                        }
                        string strKsa;
                        // The length test guards Substring after the loop above has blanked a
                        // failing serial.
                        strKsa = SerialNumber.Length == 25 ? SerialNumber.Substring(5, 15) : "";
                        if (BaseKeyH != strKsa)
                        {
                            SerialNumber = "";
                        }
                    }
                    else
                    {
                        SerialNumber = "";
                    }
                    break;
            }
            return SerialNumber;
        }
    }


    /// <summary>
    /// Wraps the kernel32 profile functions for one INI file, whose existence is checked only once
    /// in the constructor.
    /// </summary>
    public class cIniFile
    {
        private string fileName;
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
        string key, string def, System.Text.StringBuilder retVal,
        int size, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileSection(string section, IntPtr lpReturnedString,
         int nSize, string lpFileName);

        //Constructor: I used an exception because I didn't want to mess with the "out" parameter.
        public cIniFile(string fileName)
        {
            if (!File.Exists(fileName))
                throw (new FileNotFoundException(fileName + " does not exist", fileName));
            this.fileName = fileName;
        }
        /// <summary>
        /// Returns "" when the key or section is missing, because that is the default passed to the
        /// API. Values longer than 254 characters come back cut to fit the 255-char buffer.
        /// </summary>
        public string ReadString(string section, string key)
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            GetPrivateProfileString(section, key, "", temp, 255, fileName);
            return temp.ToString();
        }
        /// <summary>
        /// Returns the section's "key=value" lines. The API writes them into a 2048-byte buffer as
        /// NUL-separated entries, which are split on '\0'. An empty or missing section returns 0
        /// bytes, and Split then yields one empty string.
        /// </summary>
        public string[] ReadSection(string section)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            IntPtr returnedString = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(2048);
            try
            {
                //بعد نداء الدالة يحتوي المؤشر على بايت ل كل قيمة مسترجعة

                int bytesReturned = cIniFile.GetPrivateProfileSection(section, returnedString, 2048, fileName);
                // Each byte is read as one character, because the default string marshaling binds
                // the ANSI form of the function. Stopping one before bytesReturned drops the last
                // entry's NUL, so Split does not add a trailing empty element.
                for (int i = 0; i < (bytesReturned - 1); i++)
                {
                    sb.Append((Char)System.Runtime.InteropServices.Marshal.ReadByte(returnedString, i));
                }

            }
            finally
            {
                // The unmanaged buffer is freed even when the call throws.
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(returnedString);
            }
            return sb.ToString().Split('\0');
        }
    }

    /// <summary>
    /// Snapshot of the executing assembly's identity and version attributes, taken once at
    /// construction. Missing text attributes become "".
    /// </summary>
    class cVelveviaAssembly
    {

        public string myGuid, myAssemblyName, myAssemblyProductName;
        public string myAssemblyTitle, myAssemblyCopyright, myVersion, myVersionFile;
        public string myAssemblyDescription, myAssemblyCompany;

        public cVelveviaAssembly()
        {
            Assembly assemblyData = Assembly.GetExecutingAssembly();
            myAssemblyName = assemblyData.GetName().Name;
            myAssemblyProductName = AssemblyProduct;
            myAssemblyDescription = AssemblyDescription;
            myAssemblyCompany = AssemblyCompany;
            // Indexing [0] requires the assembly to carry a GuidAttribute, or the constructor
            // throws.
            GuidAttribute objAtt = (GuidAttribute)(assemblyData.GetCustomAttributes(typeof(GuidAttribute), true)[0]);
            myGuid = objAtt.Value;
            myAssemblyTitle = AssemblyTitle;
            myAssemblyCopyright = AssemblyCopyright;
            myVersion = assemblyData.GetName().Version.ToString();
            FileVersionInfo fVersionInfo = FileVersionInfo.GetVersionInfo(assemblyData.Location);
            myVersionFile = fVersionInfo.FileVersion;     
        }

        /// <summary>
        /// Creates or opens a named mutex keyed by the product name, with initial ownership
        /// requested. createdNew is false when another process already created it. The mutex is
        /// kept in the static tw.m, so it stays referenced after this method returns.
        /// </summary>
        public static bool isSingle()
        {
            cVelveviaAssembly assembly = new cVelveviaAssembly();

            tw.m = new Mutex(true, assembly.myAssemblyProductName, out bool createdNew);
            return createdNew;
        }

        private string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        private string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        private string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyTitleAttribute)attributes[0]).Title;
            }
        }

        private string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        private string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

    }

    class cVelveviaCodeing
    {

        public byte[] dData;
        public byte[] dKey;

        /// <summary>
        /// Encrypts the UTF-8 bytes of Data with a freshly generated TripleDES key and IV. These
        /// are left in dKey and dData, and the caller must keep them to call getRestorData. A
        /// CryptographicException yields null.
        /// </summary>
        public byte[] getCoding(string Data)
        {
            TripleDESCryptoServiceProvider TDESEN = new TripleDESCryptoServiceProvider();
            dData = TDESEN.IV;
            dKey = TDESEN.Key;

            try
            {
                MemoryStream ms = new MemoryStream();
                CryptoStreamMode src;
                CryptoStream cs = new CryptoStream(ms, TDESEN.CreateEncryptor(dKey, dData), CryptoStreamMode.Write);
                byte[] DataS = new UTF8Encoding().GetBytes(Data);
                cs.Write(DataS, 0, DataS.Length);
                // FlushFinalBlock writes the padded last block, and it must run before ms.ToArray
                // or the ciphertext is incomplete.
                cs.FlushFinalBlock();

                byte[] ba = ms.ToArray();
                cs.Close();
                ms.Close();
                return ba;
            }
            catch (CryptographicException)
            {
                return null;
            }

        }

        /// <summary>
        /// Decrypts Data with key a and IV r, in that order, matching getCoding's dKey and dData. A
        /// CryptographicException yields null.
        /// </summary>
        public string getRestorData(byte[] Data, byte[] a, byte[] r)
        {
            TripleDESCryptoServiceProvider TDESEN = new TripleDESCryptoServiceProvider();

            try
            {
                System.IO.MemoryStream msD = new System.IO.MemoryStream(Data);
                CryptoStream csD = new CryptoStream(msD, TDESEN.CreateDecryptor(a, r), CryptoStreamMode.Read);
                // The buffer is as long as the ciphertext, which with padding is at least the
                // plaintext length. The unused tail stays zero, so the Replace strips those NULs,
                // and any NULs inside the text go with them.
                byte[] DataR = new byte[Data.Length];
                csD.Read(DataR, 0, DataR.Length);
                return new UTF8Encoding().GetString(DataR).Replace("\0", "");
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        /// <summary>
        /// Field order and sizes must match the Win32 SYSTEMTIME layout, because the struct is
        /// passed by reference to kernel32.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        [DllImport("kernel32.dll")]
        static extern void GetSystemTime(ref SYSTEMTIME lpSystemTime);

        [DllImport("kernel32.dll")]
        static extern uint SetSystemTime(ref SYSTEMTIME lpSystemTime);

        private void GetTime()
        {
            SYSTEMTIME st = new SYSTEMTIME();

            // GetSystemTime fills in UTC, so the message shows UTC rather than local time.
            GetSystemTime(ref st);

            MessageBox.Show("Current Time: " + st.wHour.ToString() + ":" + st.wMinute.ToString());
        }

        private void SetTime()
        {
            SYSTEMTIME st = new SYSTEMTIME();

            GetSystemTime(ref st);
            // Adding one hour to the UTC time can roll over the day, month or year, which is why
            // those fields are copied back along with the hour. Minutes, seconds and milliseconds
            // keep the values read.
            DateTime t = new DateTime(st.wYear, st.wMonth, st.wDay, st.wHour, st.wMinute, st.wSecond).AddHours(1);
            st.wYear = (ushort)t.Year;
            st.wMonth = (ushort)t.Month;
            st.wDay = (ushort)t.Day;
            st.wHour = (ushort)t.Hour;

            // The return value is not checked, and the message below shows the intended time
            // whether or not the clock changed.
            SetSystemTime(ref st);

            MessageBox.Show("New time: " + st.wHour.ToString() + ":" + st.wMinute.ToString());
        }

        /// <summary>
        /// Shows the current UTC time, then moves the system clock forward by one hour.
        /// </summary>
        public void MySystemTimeChange()
        {
            GetTime();
            SetTime();
        }


    }

    /// <summary>
    /// A container for the nested enumerations and static settings shared across the program.
    /// </summary>
    public class tt
    {

        /// <summary>
        /// Chooses between issuing and verifying a serial in S40, S25 and S15. cFa receives it as
        /// its integer value in P4.
        /// </summary>
        public enum enTau
        {
            Get,
            Check
        }

        public struct ria_Structure
        {
            public int ID;
            public int Length;
            public string K;
        }
            public enum dbISUD : int
            {
                Insert,
                Update,
                Delete
            }

            public enum MyEnumDBAction : int
            {
                Create,
                Backup,
                Restore,
                Upgrade,
                Uplite,
                Other
            }
            public enum MyEnumDataCompatibility : int
            {
                SelfSame,
                DataIsNew,
                AppIsNew,
                DifferentApp,
                NotCompatibility
            }

            public enum MyEnumBuyTable
            {
                Buy,
                Buyr,
                Buyf,
                Buyfr,
                CarinvoiceFeesextern,
                Carinvoice_RFeesextern
            }

            public enum MyEnumEngine : int
            {
                LocalDB,
                Express,
                Server,
                MySql,
                Access,
                Excel,
                Custom
            }
            public enum MyEnumCarInvoiceClosing : int
            {
                Demo,
                Repair,
                Ready,
                ReadyDone,
                FinishWithoutRepair,
                FinshDebit,
                Finsh
            }
            public enum MyEnumCarInvoiceClosingColor : int
            {
                Demo = -1286,
                Repair = -256,
                Ready = -7876885,
                ReadyDone = -16737793,
                FinishWithoutRepair = -26266,
                FinshDebit = -16181,
                Finsh = -6632142
            }

            public enum MyEnumLeasedItemReceivedStatus : int
            {
                Good = 1,
                Repair = 2,
                Damaged = 3,
                Others = 4
            }
            public enum MyEnumLeasedItemStatus : int
            {
                Available = 1,
                BookedUp = 2,
                Rented = 3,
                ReturnedAfterRent = 4,
                Cleaning = 5,
                Repair = 6,
                Damaged = 7
            }
            public enum MyEnumMember : int
            {
                Corporation = 1,
                Employee = 2,
                Worker = 3,
                Delegate = 4,
                Others = 5
            }
            public enum MyEnumMemberShow : int
            {
                None = 0,
                All = 1,
                EmployeeWorkerOnly = 2,
                EmployeeCorporationOnly = 3,
                isReceptionOnly = 4
            }
            public enum MyEnumPhoto : int
            {
                Logo,
                Person,
                Document,
                Barcode,
                BarcodeQR,
                HadirLogo,
                Thumbnail,
                Cloud,
                Custom
            }
            public enum MyEnumProvider : int
            {
                Seller = 1,
                FeesExtern = 2,
                CarSpare = 3,
                Others = 4
            }
            public enum MyEnumMoneyfundType : int
            {
                All,
                Box,
                Bank
            }
            public enum MyEnumRentalClosing : int
            {
                DemoBill,
                OpenBill,
                PendingBill,
                FinshDebit,
                Finsh
            }
            public enum MyEnumRentalClosingColor : int
            {
                DemoBill = -1286,
                OpenBill = -256,
                PendingBill = -26266,
                FinshDebit = -16181,
                Finsh = -6632142
            }
            public enum MyEnumSaleClosing : int
            {
                Demo,
                Pending,
                Deferred,
                Immediate,
                Return
            }
            public enum MyEnumSaleClosingColor : int
            {
                Demo = -1286,
                Pending = -26266,
                Deferred = -16181,
                Immediate = -6632142,
                Return = -256
            }

            public enum MyEnumBarcode : int
            {
                Interleaved2of5,
                Code39,
                QR
            }

            public enum MyEnumBarcodeQrTtype : int
            {
                None,
                Free,
                KSA2022,
                KSA2023
            }
            public enum MyEnumKind : int
            {
                Goods = 1,
                Make = 2,
                Service = 3,
                Others = 4
            }
            public enum MyEnumDefaultStatus
            {
                Open = 1,
                Close = 2
            }

            public enum MyEnumImportance : int
            {
                Low = 1,
                Medium = 2,
                High = 3
            }

            /// <summary>
            /// Several names share a value: Development_install and Development_up are both 9800,
            /// and the install and up pairs match through 9803. Parsing either name gives the same
            /// value, and turning that value back into a name cannot tell them apart.
            /// </summary>
            public enum MyEnumURLMessage
            {

                None = 0,

                Order1 = 100,

                Order2 = 101,

                UpdateFix = 200,

                UpdateActive = 201,

                UpdateActiveReturn = 202,

                UpdateActive1 = 203,

                UpdateActive2 = 204,

                UpdateActive3 = 205,

                UpdateActive4 = 206,

                UpdateActiveFailurePcAdd = 207,

                UpdateActiveFailureEnd = 208,

                UpdateActiveSuccessfully = 209,

                UpdateCheck = 210,

                UpdateDownload = 211,

                UpdateDownloadByHand = 212,

                Update1 = 213,

                Update2 = 214,

                Update3 = 215,

                Update4 = 216,

                UpdateFailureDownloaded = 217,

                UpdateFailureUpdated = 218,

                UpdateSuccessfully = 219,

                Customer = 300,

                CloudCechk = 400,

                CloudCreate = 401,

                CloudUpdateData = 402,

                CloudUpdatePass = 403,

                CloudDataCompany = 404,

                CloudDataCustomer = 405,

                AppRenew = 500,

                Development = 1000,

                Development_install = 9800,

                Development_install_fm = 9801,

                Development_install_fp = 9802,

                Development_install3 = 9803,

                Development_up = 9800,

                Development_up1 = 9801,

                Development_up2 = 9802,

                Development_up3 = 9803,

                Development_b1 = 9901,

                Development_b2 = 9002,

                Development_bd1 = 9903,

                Development_bd2 = 9904,

                Development_bd3 = 9905,

                Development_bd4 = 9906,

                Development_bi = 9907,

                Development_bx = 9908,

                Development_bu = 9909,

                Development_bz = 9910,

                Development_br = 9911,

                Development_bl = 9912,

                Development_bk = 9913,

                Development_bkk = 9914,

                Development_bp = 9915

            }

            public enum MyEnumUpdateSetting : int
            {
                Check,
                DEVICE,
                Status
            }

            public enum MyEnumUpdateStatus
            {
                None,
                Start,
                Droping,
                FinshGood
            }
            public enum MyEnumLog
            {
                App,
                DataBase,
                Update,
                Cloud
            }

            public enum MyEnumBackupAction
            {
                ByHand,
                AutoAfterClose,
                AutoAfterCloseAndCloseWindows,
                AutoByHourAndAfterClose,
                AutoByHourAndAfterCloseAndCloseWindows
            }


            /// <summary>
            /// Public mutable statics, so any code can change them for the whole process.
            /// </summary>
            public static int ProductDBVersion = 1;
            public static string ProductPublishDate = "2023/01/01";

    }
}
