/*
 * Copies a struct's marshalled layout into a byte array and back. Each method goes through a
 * temporary unmanaged buffer of Marshal.SizeOf bytes and frees it before returning.
 */
using System;
using System.Runtime.InteropServices;

namespace ValreRa.Libs.Libs.Communication
{
    public class MarshalHelper
    {
        public static byte[] StructToBytes(object structObj)
        {
            Int32 size  = Marshal.SizeOf(structObj);
            Byte[] bytes = new Byte[size];
            IntPtr Ptr  = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(structObj, Ptr, false);
            Marshal.Copy(Ptr, bytes, 0, size);
            Marshal.FreeHGlobal(Ptr);
            return bytes;
        }

        public static object BytesToStruct(byte[] bytes, Type structType)
        {
            Int32 size = Marshal.SizeOf(structType);
            // Too few bytes yields null rather than a partly filled struct. Extra trailing bytes
            // are ignored.
            if (size > bytes.Length)
            {
                return null;
            }
            IntPtr Ptr   = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, 0, Ptr, size);
            object obj  = Marshal.PtrToStructure(Ptr, structType);
            Marshal.FreeHGlobal(Ptr);
            return obj;
        }
    }
}
