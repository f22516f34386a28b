/*
 * Loads an installed program's description from encoded record files in the startup folder, checks
 * it against a second registration record and an image pack, and then removes the program's
 * shortcuts, files and registry entries. The constructor runs the chain. LoadLong or LoadShort
 * read and split a record through ReadRecord and ReadFile, and a layout reader copies the fields
 * into the shared tw.pr. ReadRsf then reads the record named by tw.pr.RSF and decides Loaded. The
 * logo and icon come from the image pack named by tw.pr.h[1]. Remove must run after construction,
 * because most paths and keys it touches are built from tw.pr fields.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace TelleNix
{
	class Uninstaller
	{
        /// <summary>
        /// Set by the constructor to the ReadRsf result. The layout readers also write it while
        /// loading, but the constructor overwrites it afterwards.
        /// </summary>
        public bool Loaded;
        public Image AppLogo;
        public Icon AppIcon;

        /// <summary>
        /// Chosen by Remove. It is true when neither uninstall key exists under the current user,
        /// and then the removal steps use machine-wide shortcut folders and HKEY_LOCAL_MACHINE keys
        /// instead of per-user ones.
        /// </summary>
        public bool all;

        /// <summary>
        /// Builds the record file name from a three-character slice of tw.com plus d. It passes x
        /// as the characters kept, a as the stride, b as the characters read and c as the field
        /// count to ReadRecord, then hands the fields to the long layout reader.
        /// </summary>
        void LoadLong(int x,int a,int b,int c,string d)
        {
            ReadLongLayout(ReadRecord(tw.com.Substring(9,3)+d,x,a,b,c),false);
        }
        /// <summary>
        /// Same as LoadLong, but with a four-character slice of tw.com as the name prefix and the
        /// short layout reader.
        /// </summary>
        void LoadShort(int x,int a,int b,int c,string d)
        {
            ReadShortLayout(ReadRecord(tw.com.Substring(9,4)+d,x,a,b,c),false);
        }
        /// <summary>
        /// Fills tw.pr from the record layout that sets LK. The record must have exactly
        /// tw.num[144] fields. Any parse or index failure returns false with Loaded false, but
        /// fields assigned before the failure stay in tw.pr.
        /// </summary>
        bool ReadLongLayout(string[] v,bool sm)
        {
            // LK records which layout filled tw.pr. It is set before validation, so it changes
            // even when the record is rejected.
            tw.pr.LK=true;
            bool a=false;
			Loaded=false;
            if(v!=null && v.Length==tw.num[144])
            {
                try{
                tw.pr.PID=int.Parse(v[0]);
                tw.pr.PN=v[1];
                tw.pr.PFolder=v[2];
                tw.pr.RTitle=v[3];
                tw.pr.NameEN=v[4];
                tw.pr.NameAR=v[5];
                // v[61] is also the first entry copied into h below, so RSF and h[0] hold the same
                // string.
                tw.pr.RSF=v[61];
                tw.pr.RLFN=v[63];
                tw.pr.FA=v[64];
                tw.pr.Company=v[6];
                tw.pr.SMenu=v[203];
                tw.pr.Description=v[204];
                if(v[7]=="1")
                    tw.pr.PlatformTarget32=true;
                else
                    tw.pr.PlatformTarget32=false;
                tw.pr.Ver=v[201];
                tw.pr.Size=v[200];
                tw.pr.RLID=0;
                // RSC and RSCP start as the product ID string. ReadRsf replaces them only when the
                // registration record matches PFolder.
                tw.pr.RSC=v[0];
                tw.pr.RSCP=v[0];
                tw.pr.l=v[40];
                tw.pr.s=new string[2];
                tw.pr.s[0]=v[8];
                tw.pr.s[1]=v[9];
                tw.pr.c=new string[9];
                tw.pr.c[0]=v[20];
                tw.pr.c[1]=v[21];
                tw.pr.c[2]=v[22];
                tw.pr.c[3]=v[23];
                tw.pr.c[4]=v[24];
                tw.pr.c[5]=v[25];
                tw.pr.c[6]=v[26];
                tw.pr.c[7]=v[27];
                tw.pr.c[8]=v[28];
                tw.pr.r=new string[5];
                tw.pr.r[0]=v[207];
                tw.pr.r[1]=v[208];
                tw.pr.r[2]=v[209];
                tw.pr.r[3]=v[210];
                tw.pr.r[4]=v[211];
                tw.pr.m=v[212];
                // v[60] holds the h count, optionally followed by a dot and the hc value. For
                // example, "3.5" gives three h entries and sets hc to 5, while "3" leaves hc
                // unchanged. With more than two parts, hc is also left unchanged.
                string[] parts=v[60].Split('.');
                if(parts.Length==2)
                {
                    tw.pr.hc=int.Parse(parts[1]);
                }
                int count=int.Parse(parts[0]);
                tw.pr.h=new string[count];
                tw.pr.hv=new string[count];
                // Each h entry has its paired hv value 20 fields later. With count 2, h gets v[61]
                // and v[62], and hv gets v[81] and v[82].
                for(int i=0;i<count;i++)
                {
                    tw.pr.h[i  ]=v[i+61];
                    tw.pr.hv[i]=v[i+61+20];
                }
                // Field 160 is a count followed by that many values, so with eCount 3, e gets
                // v[161] to v[163]. Field 180 works the same way for f. A count that runs past the
                // record throws and ends in the catch.
                int eCount=int.Parse(v[160]);
                tw.pr.e=new string[eCount];
                for( int i=0;i<eCount;i++)
                    tw.pr.e[i]=v[160+1+i];
                int fCount=int.Parse(v[180]);
                tw.pr.f=new string[fCount];
                for( int i=0;i<fCount;i++)
                    tw.pr.f[i]=v[180+1+i];
                a=true;
                Loaded=true;
                }catch(Exception)
                {
                
                }

            }
            return a;
        }
        bool ReadShortLayout(string[] v,bool sm)
        {
            // Same field roles as the long layout at smaller offsets, with no e read and an empty
            // f. LK false marks this layout.
            tw.pr.LK=false;
            bool a=false;
			Loaded=false;
            if(v!=null && v.Length==tw.num[143])
            {
                try{
                tw.pr.PID=int.Parse(v[0]);
                tw.pr.PN=v[1];
                tw.pr.PFolder=v[2];
                tw.pr.RTitle=v[3];
                tw.pr.NameEN=v[4];
                tw.pr.NameAR=v[5];
                tw.pr.RSF=v[31];
                tw.pr.Company=v[6];
                tw.pr.SMenu=v[103];
                tw.pr.Description=v[104];
                if(v[7]=="1")
                    tw.pr.PlatformTarget32=true;
                else
                    tw.pr.PlatformTarget32=false;
                tw.pr.Ver=v[101];
                tw.pr.Size=v[100];
                tw.pr.RLID=0;
                tw.pr.RSC=v[0];
                tw.pr.RSCP=v[0];
                tw.pr.l=v[20];
                tw.pr.s=new string[2];
                tw.pr.s[0]=v[8];
                tw.pr.s[1]=v[9];
                tw.pr.c=new string[9];
                tw.pr.c[0]=v[11];
                tw.pr.c[1]=v[12];
                tw.pr.c[2]=v[13];
                tw.pr.c[3]=v[14];
                tw.pr.c[4]=v[15];
                tw.pr.c[5]=v[16];
                tw.pr.c[6]=v[17];
                tw.pr.c[7]=v[18];
                tw.pr.c[8]=v[19];
                tw.pr.r=new string[5];
                tw.pr.r[0]=v[107];
                tw.pr.r[1]=v[108];
                tw.pr.r[2]=v[109];
                tw.pr.r[3]=v[110];
                tw.pr.r[4]=v[111];
                tw.pr.m=v[112];
                // v[30] holds the count and optional hc in the same form as v[60] in the long
                // layout. h comes from v[31] on and hv from v[51] on, so v[31], like v[61] above,
                // is both RSF and h[0].
                string[] parts=v[30].Split('.');
                if(parts.Length==2)
                {
                    tw.pr.hc=int.Parse(parts[1]);
                }
                int count=int.Parse(parts[0]);
                tw.pr.h=new string[count];
                tw.pr.hv=new string[count];
                for(int i=0;i<count;i++)
                {
                    tw.pr.h[i  ]=v[i+31];
                    tw.pr.hv[i]=v[i+31+20];
                }
                // f is set to an empty array rather than read, so code that loops over f sees no
                // entries.
                tw.pr.f=new string[0];
                a=true;
                }catch(Exception)
                {
                
                }

            }
            return a;
        }
        /// <summary>
        /// Splits the text from ReadFile into d fields. The text starts with three hex digits
        /// giving the body length. The body starts with d two-digit hex lengths, followed by the
        /// field texts back to back. The last field is a decimal check value equal to the summed
        /// lengths of the other d-1 fields. A mismatch, a null or short text, or any parse error
        /// returns null.
        /// </summary>
        string[] ReadRecord(string file,int x,int z,int w,int d)
        {
            string[] parts;
            string raw=ReadFile(file,x,z,w);
            try{
            int length=int.Parse(raw.Substring(0,3),System.Globalization.NumberStyles.HexNumber);
            string body=raw.Substring(3,length);
            parts=new string[d];
            // Field text starts after the 2*d length digits. For example, with d 3 and lengths
            // "02", "03", "01", the fields are body[6..8), body[8..11) and body[11..12). The last
            // field must then read "5", because 2+3=5.
            int offset=d*2;
            for(int i=0;i<d;i++)
            {
                int len=int.Parse(body.Substring(i*2,2),System.Globalization.NumberStyles.HexNumber);
                parts[i]=body.Substring(offset,len);
                offset+=len;
            }
            int total=0;
            for(int i=0;i<d-1;i++)
                total+=parts[i].Length;
            if(total!=int.Parse(parts[d-1]))parts=null;
            }catch{
            parts=null;
            }
            return parts;
        }
        /// <summary>
        /// Reads a fixed byte header and then c characters from a file under the startup folder.
        /// The header must equal the first tw.num[146] entries of tw.num, otherwise the result is
        /// null. A missing file or a read error returns an empty string, which ReadRecord then
        /// rejects.
        /// </summary>
        string ReadFile(string path,int a,int b,int c)
        {
            string result="";
            // The file sits in a fixed subfolder of the startup folder when the running product
            // name equals one specific value, and directly in the startup folder otherwise.
            if(Application.ProductName=="VelteNo")
                path=Application.StartupPath+"\\Velvevia\\"+path;
            else
                path=Application.StartupPath+"\\"+path;
            if(File.Exists(path))
            {
                FileStream stream=null;
                try{
            stream=new FileStream(path,FileMode.Open,FileAccess.Read);
            BinaryReader reader=new BinaryReader(stream);
            // The expected header is built from the start of tw.num. The bytes actually read are
            // compared with it only after the text has been decoded.
            byte[] header= HeaderBytes(tw.num[146],tw.num,0);
            byte[] read=new byte[header.Length];
            char[] chars= new char[c];
            // Read can return fewer items than requested. Unfilled slots keep their zero defaults,
            // which then fail the header comparison or the hex parse in ReadRecord.
            reader.Read(read,0,header.Length);
            reader.Read(chars,0,c);
            // Only the first a characters of the strided result are kept, so a must not exceed the
            // TL passed to Extract.
            char[] decoded=Extract(chars,a,b,c);
            for(int i=0;i<a;i++)
                {
                result+=decoded[i];
            }
            reader.Close();
            stream.Close();
            if(!Equality(read,header)){
                    return null;}
            }catch{
            if(stream!=null)stream.Close();
            }}
            return result;
        }
        /// <summary>
        /// Converts n entries of b to bytes. Convert.ToByte throws OverflowException for a value
        /// outside 0 to 255. Both callers pass c as 0, so byte i comes from b[i].
        /// </summary>
        byte[] HeaderBytes(int n,int[] b,int c)
        {
            byte[] a=new byte[n];
            for(int i=c;i<n;i++)
            {
                a[i]=System.Convert.ToByte(b[c+i]);
            }
            return a;
        }
        /// <summary>
        /// Compares byte by byte. It returns true only when both arrays have the same length and
        /// every position matches, so two empty arrays count as equal.
        /// </summary>
        Boolean Equality(byte[] a1, byte[] b1) 
        {
                Boolean b = false ;
                if (a1.Length == b1.Length) 
                {
                    int a=0;
                    while((a < a1.Length ) && (a1[a] == b1[a]))
                        a++;
                    if (a == a1.Length) 
                        b = true;
                }
                return b;
            }
        /// <summary>
        /// Reads the record file named by tw.pr.RSF with its own read parameters from tw.num and
        /// stores the fields in tw.pr.oiu. It accepts the record only when its third field equals
        /// PFolder. On a match, fields 3 and 4 become RSC and RSCP, replacing the product ID
        /// defaults.
        /// </summary>
        bool ReadRsf(int a)
        {
            try{
            tw.pr.oiu=ReadRecord(tw.pr.RSF,tw.num[151],tw.num[136],tw.num[155],tw.num[145]);
            }catch{
            }
            if(tw.pr.oiu!=null)
            {
            if(tw.pr.PFolder==tw.pr.oiu[2])
            {
                tw.pr.RSC=tw.pr.oiu[3];
                tw.pr.RSCP=tw.pr.oiu[4];
                return true;
            }else
            {
                return false;
            }
            }else
            {
                return false;
            }
        }
        /// <summary>
        /// The file holds the same byte header as ReadFile, then one ImageMain_Structure, then
        /// fileCount Image_Structure entries. A null image array is the only failure signal. It is
        /// returned when reading fails or when the name is not "RPL", the version is not 1, or the
        /// product ID and English name differ from fix.
        /// </summary>
        tw.ImageList_Structure ReadImagePack(string MyPath,string[] fix)
        {
            tw.ImageList_Structure im= new tw.ImageList_Structure();
            try{
            tw.ImageMain_Structure im2;
            // Marshal.SizeOf gives the unmanaged sizes of the two structures, and that is how many
            // bytes each read takes from the file. The on-disk layout must match their marshaling
            // layout.
            int ImageMain_Struct_Size=Marshal.SizeOf(typeof(tw.ImageMain_Structure));
            int Image_Struct_Size=Marshal.SizeOf(typeof(tw.Image_Structure));
            FileStream stream=null;
            try{
            stream=new FileStream(MyPath,FileMode.Open,FileAccess.Read);
            BinaryReader reader=new BinaryReader(stream);
            byte[] buf= HeaderBytes(tw.num[146],tw.num,0);
            byte[] b1=new byte[buf.Length];
            reader.Read(b1,0,buf.Length);
            
            byte[] b0=new byte[ImageMain_Struct_Size];
            reader.Read(b0,0,b0.Length);

            // The buffer is pinned so PtrToStructure can read it through a raw address, and it is
            // freed right after the copy.
            GCHandle handle=GCHandle.Alloc(b0,GCHandleType.Pinned);
            im2=(tw.ImageMain_Structure)Marshal.PtrToStructure(handle.AddrOfPinnedObject(),
                typeof(tw.ImageMain_Structure));
            handle.Free();
            im.ProductName=im2.ProductName;
            im.ProductID=im2.ProductID;
            im.fileCount=im2.fileCount;
            im.Name=im2.Name;
            im.CreateDate=im2.CreateDate;
            im.Version=im2.Version;
            // fileCount from the file sizes the entry array. A negative value throws and lands in
            // the catch.
            im.image=new tw.Image_Structure[im.fileCount];
            int m;
            b0=new byte[Image_Struct_Size];
            for( m=0;m<im.fileCount;m++)
            {
                reader.Read(b0,0,b0.Length);
                GCHandle handle2=GCHandle.Alloc(b0,GCHandleType.Pinned);
                im.image[m]=(tw.Image_Structure)Marshal.PtrToStructure(handle2.AddrOfPinnedObject(),
                    typeof(tw.Image_Structure));
                handle2.Free();
                // Fixed-size string fields come back padded with NUL characters. Stripping them
                // lets getImage and getIcon compare names with plain equality.
                im.image[m].Name=im.image[m].Name.Replace("\0","");
                im.image[m].Type=im.image[m].Type.Replace("\0","");
            }
            reader.Close();
            stream.Close();
            }catch(Exception)
            {
                im.image=null;
                if(stream!=null)stream.Close();
            }
            // This check also runs after the inner catch, so a failed read with default fields is
            // rejected here too. int.Parse on fix[0] can throw, and the outer catch handles that.
            if(im.Name!="RPL"||im.Version!=1||im.ProductID!=int.Parse(fix[0])||im.ProductName!=fix[1])
            {
                im.image=null;
            }
            }catch
            {
                im.image=null;
            }
            return im;
        }
        /// <summary>
        /// Finds the entry named nName in the image pack and decodes its bytes as an Image. The
        /// file is opened a second time after ReadImagePack has validated it. Image data is then
        /// taken in index order, each entry being its Length bytes. The result is null when
        /// validation fails or no entry has that name.
        /// </summary>
        Image getImage(string nName)
        {
            Image image=null;
            // Requires tw.pr.h to have at least two entries. A null or short list or an open failure
            // throws, and the constructor catches it.
            string MyPath=Application.StartupPath+"\\"+tw.pr.h[1];
            string[] fix=new string[2];
            fix[0]=tw.pr.PID.ToString();
            fix[1]=tw.pr.NameEN;
            tw.ImageList_Structure im=ReadImagePack(MyPath,fix);
            if(im.image!=null)
            {
                
            if(im.fileCount>0)
            {
            FileStream stream=new FileStream(MyPath,FileMode.Open,FileAccess.Read);
            BinaryReader reader=new BinaryReader(stream);
            try{
            int ImageMain_Struct_Size=Marshal.SizeOf(typeof(tw.ImageMain_Structure));
            int Image_Struct_Size=Marshal.SizeOf(typeof(tw.Image_Structure));

            // Image data starts after a fixed block of 128 bytes, one main structure and room for
            // 100 entry structures, whatever fileCount is. This buffer is read only to move past
            // that block.
            byte[] b=new byte[128+ImageMain_Struct_Size+Image_Struct_Size*100];
            reader.Read(b,0,b.Length);
            
            // Every entry's bytes are read in order, so later entries start at the right position.
            // When names repeat, the last match is the one returned.
            for(int i=0;i<im.fileCount;i++)
            {
                byte[] b1=new byte[im.image[i].Length];
                reader.Read(b1,0,b1.Length);
                if(im.image[i].Name==nName)
                {
                    // The MemoryStream is left open because Image.FromStream needs its stream to
                    // stay available for the image's lifetime.
                    MemoryStream mst=new MemoryStream(b1);
                    image=Image.FromStream(mst);
                }
            }
            }finally{
            reader.Close();
            stream.Close();
            }
            }
            }
            return image;
        }
        /// <summary>
        /// Walks the pack the same way as getImage, but returns the matching entry's raw bytes as a
        /// MemoryStream. With no match or a failed validation it returns an empty stream, not null.
        /// </summary>
        MemoryStream getIcon(string nName)
        {
            MemoryStream icon=new MemoryStream();
            string MyPath=Application.StartupPath+"\\"+tw.pr.h[1];
            string[] fix=new string[2];
            fix[0]=tw.pr.PID.ToString();
            fix[1]=tw.pr.NameEN;
            tw.ImageList_Structure im=ReadImagePack(MyPath,fix);
            if(im.image!=null)
            {
            if(im.fileCount>0)
            {
            FileStream stream=new FileStream(MyPath,FileMode.Open,FileAccess.Read);
            BinaryReader reader=new BinaryReader(stream);
            try{
            int ImageMain_Struct_Size=Marshal.SizeOf(typeof(tw.ImageMain_Structure));
            int Image_Struct_Size=Marshal.SizeOf(typeof(tw.Image_Structure));

            byte[] b=new byte[128+ImageMain_Struct_Size+Image_Struct_Size*100];
            reader.Read(b,0,b.Length);
            
            for(int i=0;i<im.fileCount;i++)
            {
                byte[] b1=new byte[im.image[i].Length];
                reader.Read(b1,0,b1.Length);
                if(im.image[i].Name==nName)
                {
                    icon=new MemoryStream(b1);
                }
            }
            }finally{
            reader.Close();
            stream.Close();
            }
            }
            }
            return icon;
        }
		/// <summary>
		/// longLayout selects which record layout is loaded. Loaded ends up as the result of
		/// ReadRsf, not of the record load.
		/// </summary>
		public Uninstaller(int a,bool longLayout)
		{
			// a selects per-variant read parameters from tw.num. The field count passed in the
			// fourth position must equal tw.num[144] for the long layout or tw.num[143] for the
			// short one, or the layout reader rejects the record.
			Loaded=false;
            if(longLayout)
            {
			LoadLong(tw.num[151],tw.num[8+a],tw.num[27+a],tw.num[16+a],tw.com.Substring(24,4));
			// ReadRsf reads the file named by tw.pr.RSF, which the layout reader has just set, so
			// it must come after the load.
			Loaded=ReadRsf(a);
			// Image failures are swallowed, so a missing or bad pack leaves AppLogo or AppIcon
			// null without stopping construction.
			try{AppLogo=getImage("SetupIcon");}catch{}
            try{
			AppIcon=new Icon(getIcon("IconMain"));
            }catch{}
            }else
            {
			LoadShort(tw.num[151],tw.num[8+a],tw.num[27+a],tw.num[15+a],tw.com.Substring(24,4));
			Loaded=ReadRsf(a);
			try{AppLogo=getImage("SetupIcon");}catch{}
            try{
			AppIcon=new Icon(getIcon("IconMain"));
            }catch{}
            }
		}

        /// <summary>
        /// Looks for the uninstall entry named Company, a space and PFolder, in both the native and
        /// the WOW6432Node views. all becomes false when either entry exists under the current
        /// user. Shortcuts are removed first, then files and registry data, with errors not shown.
        /// </summary>
        public void Remove()
        {
            bool userEntry;
            bool userEntryWow6432;
            string SubKeySearch1 = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + tw.pr.Company + " " + tw.pr.PFolder;
            SearchSubKeys_LocalMachine(SubKeySearch1, out userEntry);

            SubKeySearch1 = "SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + tw.pr.Company + " " + tw.pr.PFolder;
            SearchSubKeys_LocalMachine(SubKeySearch1, out userEntryWow6432);
            
        if(userEntry||userEntryWow6432)
        {
            all=false;
        }else
        {
            all=true;
        }

        RemoveShortcuts(false);
        RemoveFilesAndSettings(false);
        }
        /// <summary>
        /// Tests whether searchKey opens under HKEY_LOCAL_MACHINE and then under HKEY_CURRENT_USER.
        /// OpenSubKey returns null for a missing key, so the member calls throw and the catch
        /// leaves that flag false. The counts themselves are not used.
        /// </summary>
        bool SearchSubKeys_LocalMachine(string searchKey, out bool CurrentUser)
        {
            bool inLocalMachine = false;
            CurrentUser=false;
            RegistryKey subkey = Registry.LocalMachine.OpenSubKey(searchKey, false);
            try
            {
                int val = subkey.GetValueNames().Length;
                int sval = subkey.GetSubKeyNames().Length;
                inLocalMachine = true;
                subkey.Close();
            }
            catch { };
                    
            subkey = Registry.CurrentUser.OpenSubKey(searchKey, false);
            try
            {
                int val = subkey.GetValueNames().Length;
                int sval = subkey.GetSubKeyNames().Length;
                CurrentUser = true;
                subkey.Close();
            }
            catch { };
            return inLocalMachine;
        }
        void RemoveShortcuts(bool showErrors)
        {
            // Start Menu and Desktop
            string path;
            // In the machine-wide case, only the .lnk named NameEN is deleted from the SMenu
            // folder and the public desktop. SystemRoot() must end with a separator because none
            // is added. In the per-user case, the whole SMenu folder under Programs() is deleted
            // recursively.
            if(all)
            {
                string root = tw.fo.SystemRoot();
                try{
                path = root+"ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\"+tw.pr.SMenu+"\\"+tw.pr.NameEN+".lnk";
                if (File.Exists(path))
                    System.IO.File.Delete(path);
                }catch(Exception _e){if(showErrors)MessageBox.Show(_e.Message,"Uninstall");}
                try{
                path = root+"Users\\Public\\Desktop\\"+tw.pr.NameEN+".lnk";
                if (File.Exists(path))
                    System.IO.File.Delete(path);
                }catch(Exception _e){if(showErrors)MessageBox.Show(_e.Message,"Uninstall");}
            }else
            {
                try{
                path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop)+"\\"+tw.pr.NameEN+".lnk";
                if (File.Exists(path))
                    System.IO.File.Delete(path);
                }catch(Exception _e){if(showErrors)MessageBox.Show(_e.Message,"Uninstall");}
                try{
                path = tw.fo.Programs()+"\\"+tw.pr.SMenu;
                if (Directory.Exists(path))
                    Directory.Delete(path,true);
                }catch(Exception _e){if(showErrors)MessageBox.Show(_e.Message,"Uninstall");}
            }

        }
        /// <summary>
        /// Deletes files first and registry data after. Each step has its own try, so one failure
        /// does not stop the rest.
        /// </summary>
        void RemoveFilesAndSettings(bool showErrors)
        {
            string folder;
            string subKey;
            RegistryKey key;
            // Files
            try{
                folder = Directory.GetParent(Application.ExecutablePath).FullName;
                if (Directory.Exists(folder))
                    Directory.Delete(folder,true);
            }catch(Exception _e){if(showErrors)MessageBox.Show(_e.Message,"Uninstall");}
            // Files 2
            try{
                // Application.StartupPath is also the executable's folder, so after a successful
                // recursive delete this step finds nothing. The non-recursive Delete only succeeds
                // on an empty folder.
                folder = Application.StartupPath;
                if (Directory.Exists(folder))
                    Directory.Delete(folder);
            }catch(Exception _e){if(showErrors)MessageBox.Show(_e.Message,"Uninstall");}
            // DataReg

            subKey = "software\\"+tw.pr.Company;
            // A missing Company key makes key null, and the call below throws into the catch. With
            // false, DeleteSubKeyTree does not throw when RTitle is absent.
            key = Registry.CurrentUser.OpenSubKey(subKey, true);
            try
            {
                key.DeleteSubKeyTree(tw.pr.RTitle,false);
                key.Close();
            }catch(Exception _e){if(showErrors)MessageBox.Show(_e.Message,"Uninstall");}
            // RSCP and RSC come from ReadRsf when it matched. Otherwise both hold the product ID
            // string.
            if(all)
            {
                try
                {
                    key = Registry.LocalMachine.OpenSubKey("software\\"+tw.pr.RSCP, true);
                    key.DeleteSubKeyTree(tw.pr.RSC,false);
                    key.Close();
                }catch(Exception _e){if(showErrors)MessageBox.Show(_e.Message,"Uninstall");}
                try
                {
            key = Registry.LocalMachine.OpenSubKey("software\\WOW6432Node\\"+tw.pr.RSCP, true);
            key.DeleteSubKeyTree(tw.pr.RSC,false);
            key.Close();
                }catch(Exception _e){if(showErrors)MessageBox.Show(_e.Message,"Uninstall");}
            }else
            {
                try
                {
            key = Registry.CurrentUser.OpenSubKey("software\\"+tw.pr.RSCP, true);
            key.DeleteSubKeyTree(tw.pr.RSC,false);
            key.Close();
                }catch(Exception _e){if(showErrors)MessageBox.Show(_e.Message,"Uninstall");}
            
            }
// Remove Header
            if(all)
            {
                // The entry name matches the one Remove searched for. Machine-wide removal clears
                // it in both the native and WOW6432Node views, while per-user removal clears only
                // the current-user key.
                try{
            subKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\";
            key = Registry.LocalMachine.OpenSubKey(subKey, true);
            key.DeleteSubKeyTree(tw.pr.Company+" "+tw.pr.PFolder,false);
            key.Close();
                }catch(Exception _e){if(showErrors)MessageBox.Show(_e.Message,"Uninstall");}
                try
                {
            subKey = "SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\";
            key = Registry.LocalMachine.OpenSubKey(subKey, true);
            key.DeleteSubKeyTree(tw.pr.Company+" "+tw.pr.PFolder,false);
            key.Close();
                }catch(Exception _e){if(showErrors)MessageBox.Show(_e.Message,"Uninstall");}
            }else
            {
                try{
            subKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\";
            key = Registry.CurrentUser.OpenSubKey(subKey, true);
            key.DeleteSubKeyTree(tw.pr.Company+" "+tw.pr.PFolder,false);
            key.Close();
                }catch(Exception _e){if(showErrors)MessageBox.Show(_e.Message,"Uninstall");}
            }
        }
        /// <summary>
        /// Takes every CL-th character of M starting at position 0 and stops after TL characters.
        /// For example, with CL 3, TL 4 and MCL 9, positions 0, 3, 6 and 9 are kept. With MCL 8,
        /// only three are kept and the last slot stays '\0'.
        /// </summary>
        char[] Extract(char[] M,int TL,int CL,int MCL)
        {
            char[] result=new char[TL];
            int cc=0;
            for(int i=0;i<=MCL;i+=CL)
            {
                if(cc>=TL)
                    break;
                result[cc]=M[i];
                cc++;
            }
            return result;
        }
	}
}
