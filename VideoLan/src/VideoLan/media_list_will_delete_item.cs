using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media List Will Delete Item event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_list_will_delete_item
    {
        /// <summary>
        /// The handle to the media that will be deleted.
        /// </summary>
        public IntPtr p_media;
        /// <summary>
        /// The index where the item will be deleted from the list.
        /// </summary>
        public int index;
    }
}
