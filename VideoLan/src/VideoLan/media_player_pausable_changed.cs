using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media Player Pausable Changed event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_player_pausable_changed
    {
        /// <summary>
        /// New pausable state (non-zero if pausable)
        /// </summary>
        public long new_pausable;
    }
}
