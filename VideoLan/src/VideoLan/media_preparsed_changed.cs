using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media Preparsed Changed event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_preparsed_changed
    {
        /// <summary>
        /// The new status.
        /// </summary>
        public int new_status;
    }
}
