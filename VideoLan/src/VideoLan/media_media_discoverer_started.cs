using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// The Event args for the Media Discoverer Started event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_media_discoverer_started
    {
        /// <summary>
        /// Unused.
        /// </summary>
        public IntPtr unused;
    }
}
