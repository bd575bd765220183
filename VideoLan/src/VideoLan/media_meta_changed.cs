using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media Meta Changed event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_meta_changed
    {
        /// <summary>
        /// The meta data that was changed
        /// </summary>
        public libvlc_meta_t meta_type;
    }
}
