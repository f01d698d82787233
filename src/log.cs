/*
 * Forwards log text to native trace routines. Each method encodes the message as UTF-16, silently
 * drops it if it is over 10 KB, and pins the byte array so its address stays fixed during the
 * native call. It then releases the pin, and swallows any exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace VelnoVan
{
    public static class log
    {
        private static object _thisLock = new object();
        public static bool enablelog = true;
        public static bool file_output_mode = false;

        public static string FilePath { get; set; }

        public static void TraceOut(String msg)
        {
            try
            {
                byte[] msgBytes = Encoding.Unicode.GetBytes(msg);
                // The limit counts encoded bytes, two per UTF-16 code unit. So 5,120 characters
                // pass and 5,121 are dropped.
                if (msgBytes.Length > (10 * 1024))
                {
                    return;
                }
                GCHandle pinned_str_array = GCHandle.Alloc(msgBytes, GCHandleType.Pinned);

                // The length passed is a byte count, not a character count.
                NativeMethods.TraceOutput(msgBytes.Length, pinned_str_array.AddrOfPinnedObject());
                pinned_str_array.Free();
            }
            catch
            {

            }
        }

        public static void TraceOutCritical(String msg)
        {
            try
            {
                byte[] msgBytes = Encoding.Unicode.GetBytes(msg);
                if (msgBytes.Length > (10 * 1024))
                {
                    return;
                }
                GCHandle pinned_str_array = GCHandle.Alloc(msgBytes, GCHandleType.Pinned);

                // Same path as TraceOut, but it goes to the critical native entry.
                NativeMethods.TraceOutputCritical(msgBytes.Length, pinned_str_array.AddrOfPinnedObject());
                pinned_str_array.Free();
            }
            catch
            {

            }
        }
    }
}
