using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media Player Position Changed event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_player_position_changed
    {
        /// <summary>
        /// The new position.
        /// </summary>
        public float new_position;
    }
}
