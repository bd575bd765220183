using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media Discoverer Ended Event
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_media_discoverer_ended
    {
        /// <summary>
        /// Unused
        /// </summary>
        public IntPtr unused;
    }
}
