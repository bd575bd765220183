using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// A Description of a Track. Used in a libvlc_track_description_t Enumeration.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct libvlc_track_description_t
    {
        /// <summary>
        /// The Id of the Track
        /// </summary>
        public int i_id;
        /// <summary>
        /// The Name of the Track
        /// </summary>
        public IntPtr psz_name;
        /// <summary>
        /// The memory address of a pointer to the next track in the enumeration
        /// </summary>
        public unsafe libvlc_track_description_t* p_next;
    }
}
