/*
 * Mirrors the native find-data record in sequential layout, so that a native find call can fill it
 * in directly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System;

namespace NativeStructs
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto), BestFitMapping(false)]
    internal class NativeFindData
    {
        /// <summary>
        /// Each FILETIME is split into low and high 32-bit halves, and the file size is split the
        /// same way: the full size is nFileSizeHigh shifted left by 32 and combined with
        /// nFileSizeLow.
        /// </summary>
        internal int dwFileAttributes;
        internal uint ftCreationTime_dwLowDateTime;
        internal uint ftCreationTime_dwHighDateTime;
        internal uint ftLastAccessTime_dwLowDateTime;
        internal uint ftLastAccessTime_dwHighDateTime;
        internal uint ftLastWriteTime_dwLowDateTime;
        internal uint ftLastWriteTime_dwHighDateTime;
        internal int nFileSizeHigh;
        internal int nFileSizeLow;
        internal int dwReserved0;
        internal int dwReserved1;
        /// <summary>
        /// Fixed inline buffers of 260 and 14 characters. CharSet.Auto chooses their character
        /// width when marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        internal string cFileName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        internal string cAlternateFileName;
        public NativeFindData()
        {
            AsyncInitializer.Initialize();
        }
    }
}
