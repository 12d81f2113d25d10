using System;
using System.Runtime.InteropServices;
using NativeStructs;

namespace NativeHandles
{
    /// <summary>
    /// The kernel32 find calls behind FileScanner2's scan. On Linux, Mono maps kernel32 to the
    /// small native stand-in in stubs/ (see the program's config).
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern SafeFindHandle FindFirstFile(string lpFileName, [In, Out] NativeFindData lpFindFileData);

        [DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool FindNextFile(SafeFindHandle hFindFile, [In, Out] NativeFindData lpFindFileData);

        [DllImport("kernel32", EntryPoint = "FindClose", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool FindClose(IntPtr handle);
    }
}
