using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media SubItem Added event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_subitem_added
    {
        /// <summary>
        /// The handle of the sub media that was just added.
        /// </summary>
        public IntPtr new_child;
    }
}
