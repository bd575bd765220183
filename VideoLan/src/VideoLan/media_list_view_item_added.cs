using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media List View Item Added event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_list_view_item_added
    {
        /// <summary>
        /// The handle to the media that was just added.
        /// </summary>
        public IntPtr p_media;
        /// <summary>
        /// The index of the item added to the list.
        /// </summary>
        public int index;
    }
}
