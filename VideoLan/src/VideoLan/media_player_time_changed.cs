using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media Player Time Changed event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_player_time_changed
    {
        /// <summary>
        /// The new time.
        /// </summary>
        public Int64 new_time;
    }
}
