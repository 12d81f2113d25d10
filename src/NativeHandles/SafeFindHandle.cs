/*
 * Wraps a native file-search handle so that it is closed through NativeMethods.FindClose when
 * released; zero and -1 count as invalid and are never closed.
 */
using System.Security.Permissions;
using Microsoft.VisualBasic;
using Microsoft.Win32.SafeHandles;
using static Microsoft.VisualBasic.Strings;

namespace NativeHandles
{
    internal sealed class SafeFindHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
        internal SafeFindHandle()
            : base(true)
        {
            AsyncInitializer.Initialize();
        }
        /// <summary>
        /// Runs once when the handle is disposed or finalized, and returns FindClose's success
        /// flag.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            return NativeMethods.FindClose(handle);
        }
    }
}
