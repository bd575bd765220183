using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media StateChanged event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_state_changed
    {
        /// <summary>
        /// The new state.
        /// </summary>
        public VlcState new_state;
    }
}
