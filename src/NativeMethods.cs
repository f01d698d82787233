using System;
using System.Runtime.InteropServices;


namespace VelnoVan
{
    // Enumeration for possible statuses
    enum JM_STATUS
    {
        JM_NORMAL = 0,
        JM_DELAY = 1
    }

    // Enumeration for types of setting file downloading errors
    enum DOWNLOADSETTINGFILEERRORTYPE
    {
        NETWORK_ERROR = 0,  // Network error
        POSTAPI_ERROR = 1   // POST API error
    }

    // Native trace output methods
    internal static class NativeMethods
    {
        /// <summary>
        /// Cdecl must match the native export, or the stack is corrupted on return. The DLL is
        /// looked up only in the application folder and System32, not in the current directory or
        /// PATH.
        /// </summary>
        [DllImport("BriveriaWinIO64.dll", EntryPoint = "TraceOutput", CallingConvention = CallingConvention.Cdecl)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.ApplicationDirectory | DllImportSearchPath.System32)]
        internal static extern void TraceOutput(int len, IntPtr ptr);

        /// <summary>
        /// The caller owns the memory at ptr and must keep it valid until the call returns.
        /// </summary>
        [DllImport("BriveriaWinIO64.dll", EntryPoint = "TraceOutputCritical", CallingConvention = CallingConvention.Cdecl)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.ApplicationDirectory | DllImportSearchPath.System32)]
        internal static extern void TraceOutputCritical(int len, IntPtr ptr);
    }
}
