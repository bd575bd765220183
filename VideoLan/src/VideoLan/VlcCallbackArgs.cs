using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// A function the engine calls when an attached event happens.
    /// </summary>
    /// <param name="Args">The event as the engine wrote it.</param>
    /// <param name="UserData">The User Specified Data given when the event was attached.</param>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void VlcCallback(ref VlcCallbackArgs Args, IntPtr UserData);

    /// <summary>
    /// An event as the engine writes it: the event type, the object that raised it, then the
    /// payload, a union of which only the field of the event type is meaningful. The object and
    /// the payload start on 8-byte boundaries.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct VlcCallbackArgs
    {
        /// <summary>
        /// The type of the event.
        /// </summary>
        [FieldOffset(0)]
        public VlcEventType type;
        /// <summary>
        /// The handle of the object that raised the event.
        /// </summary>
        [FieldOffset(8)]
        public IntPtr p_obj;

        [FieldOffset(16)]
        public media_meta_changed media_meta_changed;
        [FieldOffset(16)]
        public media_subitem_added media_subitem_added;
        [FieldOffset(16)]
        public media_duration_changed media_duration_changed;
        [FieldOffset(16)]
        public media_preparsed_changed media_preparsed_changed;
        [FieldOffset(16)]
        public media_freed media_freed;
        [FieldOffset(16)]
        public media_state_changed media_state_changed;
        [FieldOffset(16)]
        public media_player_time_changed media_player_time_changed;
        [FieldOffset(16)]
        public media_player_position_changed media_player_position_changed;
        [FieldOffset(16)]
        public media_player_seekable_changed media_player_seekable_changed;
        [FieldOffset(16)]
        public media_player_pausable_changed media_player_pausable_changed;
        [FieldOffset(16)]
        public media_list_item_added media_list_item_added;
        [FieldOffset(16)]
        public media_list_will_add_item media_list_will_add_item;
        [FieldOffset(16)]
        public media_list_item_deleted media_list_item_deleted;
        [FieldOffset(16)]
        public media_list_will_delete_item media_list_will_delete_item;
        [FieldOffset(16)]
        public media_list_view_item_added media_list_view_item_added;
        [FieldOffset(16)]
        public media_list_view_will_add_item media_list_view_will_add_item;
        [FieldOffset(16)]
        public media_list_view_item_deleted media_list_view_item_deleted;
        [FieldOffset(16)]
        public media_list_view_will_delete_item media_list_view_will_delete_item;
        [FieldOffset(16)]
        public media_media_discoverer_started media_media_discoverer_started;
        [FieldOffset(16)]
        public media_media_discoverer_ended media_media_discoverer_ended;
    }
}
