using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media Player Seekable Changed event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_player_seekable_changed
    {
        /// <summary>
        /// New seekable state (non-zero if seekable)
        /// </summary>
        public long new_seekable;
    }
}
