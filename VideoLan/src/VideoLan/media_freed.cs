using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media Freed event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_freed
    {
        /// <summary>
        /// The handle to the media that was just freed.
        /// </summary>
        public IntPtr p_media;
    }
}
