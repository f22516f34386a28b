// Part of the stand-ins in stubs/ (the packaging tool and the report designer), compiled into
// both: a fixed-layout record as the bytes that the project's readers marshal back.
using System.Runtime.InteropServices;

static class Records
{
    public static byte[] ToBytes(object record)
    {
        byte[] bytes = new byte[Marshal.SizeOf(record)];
        GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
        Marshal.StructureToPtr(record, handle.AddrOfPinnedObject(), false);
        handle.Free();
        return bytes;
    }
}
