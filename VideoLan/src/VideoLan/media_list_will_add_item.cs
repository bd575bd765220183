using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Event args for the Media List Will Add Item event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct media_list_will_add_item
    {
        /// <summary>
        /// The handle to the media that will be added.
        /// </summary>
        public IntPtr p_media;
        /// <summary>
        /// The index where the item will be added to the list.
        /// </summary>
        public int index;
    }
}
