using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media DurationChanged event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_duration_changed
    {
        /// <summary>
        /// The new duration of the media.
        /// </summary>
        public Int64 new_duration;
    }
}
