using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Velvevia
{
    /// <summary>
    /// Reads a report file. It opens with the begin record (the name "Velvevia ReportMaker" in
    /// NameLength one-byte characters, then the Major and Minor version bytes), then
    /// FileCode_struct, then one FileControl_struct per control. Each of those locates its
    /// control's own record by byte offset (RecordNumber) and length (RecordLength); a Text_struct
    /// or Image_struct locates its text (UTF-8) or picture bytes the same way.
    /// </summary>
    class ReportFile
    {
        public const string Name = "Velvevia ReportMaker";
        public const int NameLength = 20;

        public bool isOpen = false;
        public string Version = "";
        public cStructure.FileCode_struct TW_File;
        public cStructure.Control_struct[] TW_Control = new cStructure.Control_struct[0];

        /// <summary>
        /// With headerOnly only the begin record and FileCode_struct are read. A missing or
        /// foreign file leaves isOpen false and shows a message unless hideMessage.
        /// </summary>
        public ReportFile(string path, bool headerOnly, bool hideMessage)
        {
            cStructure s = new cStructure();
            try
            {
                byte[] data = File.ReadAllBytes(path);
                cStructure.begin_struct begin = new cStructure.begin_struct();
                begin.Name = s.CharArrayToString(Array.ConvertAll(Slice(data, 0, NameLength), b => (char)b));
                begin.Major = data[NameLength];
                begin.Minor = data[NameLength + 1];
                if (begin.Name != Name)
                {
                    throw new InvalidDataException(path);
                }
                Version = begin.Major + "." + begin.Minor;
                int offset = NameLength + 2;
                TW_File = (cStructure.FileCode_struct)Read(data, offset, typeof(cStructure.FileCode_struct));
                if (!headerOnly)
                {
                    offset += Marshal.SizeOf(typeof(cStructure.FileCode_struct));
                    TW_Control = new cStructure.Control_struct[TW_File.ControlCount];
                    for (int i = 0; i < TW_Control.Length; i++)
                    {
                        cStructure.FileControl_struct fc = (cStructure.FileControl_struct)Read(data, offset + i * Marshal.SizeOf(typeof(cStructure.FileControl_struct)), typeof(cStructure.FileControl_struct));
                        TW_Control[i] = Control(data, fc);
                    }
                }
                isOpen = true;
            }
            catch (Exception ex)
            {
                isOpen = false;
                if (!hideMessage)
                {
                    MessageBox.Show("تنسيق الملف غير متوافق مع ملفات الطباعة" + Environment.NewLine + ex.Message, cStructure.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// The in-memory control of one index entry: its record's fields under the same names,
        /// then kind, section and place from the entry, text and picture from their bytes.
        /// </summary>
        static cStructure.Control_struct Control(byte[] data, cStructure.FileControl_struct fc)
        {
            Type recordType;
            switch ((cStructure.ControlType)fc.Type)
            {
                case cStructure.ControlType.FieldText: recordType = typeof(cStructure.FieldText_struct); break;
                case cStructure.ControlType.FieldImage: recordType = typeof(cStructure.FieldImage_struct); break;
                case cStructure.ControlType.Line: recordType = typeof(cStructure.Line_struct); break;
                case cStructure.ControlType.Rectangle: recordType = typeof(cStructure.Rectangle_struct); break;
                case cStructure.ControlType.Image: recordType = typeof(cStructure.Image_struct); break;
                case cStructure.ControlType.Chart: recordType = typeof(cStructure.Chart_struct); break;
                case cStructure.ControlType.Text:
                case cStructure.ControlType.PageTools: recordType = typeof(cStructure.Text_struct); break;
                default: throw new InvalidDataException("control type " + fc.Type);
            }
            object record = Read(Slice(data, fc.RecordNumber, fc.RecordLength), 0, recordType);
            object control = new cStructure.Control_struct();
            foreach (FieldInfo field in recordType.GetFields())
            {
                FieldInfo target = typeof(cStructure.Control_struct).GetField(field.Name);
                if (target != null)
                {
                    target.SetValue(control, Convert.ChangeType(field.GetValue(record), target.FieldType));
                }
            }
            cStructure.Control_struct c = (cStructure.Control_struct)control;
            if (record is cStructure.Text_struct text)
            {
                c.Text = Encoding.UTF8.GetString(Slice(data, text.RecordNumber, text.RecordLength));
            }
            if (record is cStructure.Image_struct image && image.RecordLength > 0)
            {
                c.Image = Image.FromStream(new MemoryStream(Slice(data, image.RecordNumber, image.RecordLength)));
            }
            c.ControlIndex = fc.ControlIndex;
            c.ID = fc.ControlIndex;
            c.Type = (cStructure.ControlType)fc.Type;
            c.Section = (cStructure.ReportPartition)fc.Section;
            c.RecordNumber = fc.RecordNumber;
            c.RecordLength = fc.RecordLength;
            return c;
        }

        static byte[] Slice(byte[] data, int offset, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(data, offset, part, 0, length);
            return part;
        }

        /// <summary>
        /// Marshals one record out of data at offset, as cCS.ReadImagePack does from its buffer.
        /// </summary>
        static object Read(byte[] data, int offset, Type type)
        {
            byte[] b = Slice(data, offset, Marshal.SizeOf(type));
            GCHandle gcHandle = GCHandle.Alloc(b, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(gcHandle.AddrOfPinnedObject(), type);
            }
            finally
            {
                gcHandle.Free();
            }
        }
    }
}
