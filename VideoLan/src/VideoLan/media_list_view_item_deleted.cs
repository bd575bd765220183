using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media List View Item Deleted event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_list_view_item_deleted
    {
        /// <summary>
        /// The handle to the media that was just deleted.
        /// </summary>
        public IntPtr p_media;
        /// <summary>
        /// The index of the item deleted from the list.
        /// </summary>
        public int index;
    }
}
