/*
 * Declares the C entry points of the engine library used by the wrapper classes: exception
 * handling, instance and media, the media player, events, audio and the log. Handles travel as
 * IntPtr; the wrappers create them with the _new calls and free them with the matching release, so
 * each handle has one owner. Every call that takes a libvlc_exception_t by ref writes its error
 * there instead of returning one. All calls use the Cdecl convention.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// The functions of the engine's C API. Each one that takes a libvlc_exception_t reports its
    /// errors there; call CheckException after it.
    /// </summary>
    public static class InteropMethods
    {
        /// <summary>
        /// Given without an extension, so the runtime's loader adds the platform's library suffix
        /// when resolving it.
        /// </summary>
        private const string LibVlc = "libvlc";

        #region Exceptions
        /// <summary>
        /// The struct is filled by the engine, so uninitialised memory need not be cleared first.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_exception_init(out libvlc_exception_t p_exception);

        /// <summary>
        /// Returns nonzero when the last call through this struct reported an error.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_exception_raised(ref libvlc_exception_t p_exception);

        /// <summary>
        /// Clears the error so the same struct can serve the next call.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_exception_clear(ref libvlc_exception_t p_exception);
        #endregion

        #region Instance and media
        /// <summary>
        /// argc must equal the length of argv; VlcInstance passes Args.Length. Each string is
        /// marshaled as a C string pointer.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_new(int argc, string[] argv, ref libvlc_exception_t p_exception);

        /// <summary>
        /// Takes no exception struct, so a release cannot report failure.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_release(IntPtr p_instance);

        /// <summary>
        /// Returns a new media handle that the caller releases; VlcMediaPlayer.Open does so right
        /// after handing it to the player.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_new(IntPtr p_instance, string psz_mrl, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_release(IntPtr p_media);
        #endregion

        #region Media player
        /// <summary>
        /// The player is created on an instance handle, which must stay valid for as long as the
        /// player is used.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_player_new(IntPtr p_instance, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_release(IntPtr p_media_player);

        /// <summary>
        /// Hands the media to the player, which takes its own reference to it.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_media(IntPtr p_media_player, IntPtr p_media, ref libvlc_exception_t p_exception);

        /// <summary>
        /// drawable is a native window handle; FlvPlayer passes its control's Handle.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_hwnd(IntPtr p_media_player, IntPtr drawable, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_play(IntPtr p_media_player, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_pause(IntPtr p_media_player, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_stop(IntPtr p_media_player, ref libvlc_exception_t p_exception);

        /// <summary>
        /// The returned value is read as a VlcState.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern VlcState libvlc_media_player_get_state(IntPtr p_media_player, ref libvlc_exception_t p_exception);

        /// <summary>
        /// The time is in milliseconds, as a 64-bit value; 1500 means one and a half seconds in.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int64 libvlc_media_player_get_time(IntPtr p_media_player, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_time(IntPtr p_media_player, Int64 time, ref libvlc_exception_t p_exception);

        /// <summary>
        /// The event manager is owned by the player and is used with the Events calls below.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_player_event_manager(IntPtr p_media_player, ref libvlc_exception_t p_exception);
        #endregion

        #region Events
        /// <summary>
        /// The delegate is marshaled to a function pointer that is valid only while the delegate is
        /// reachable, so callers must hold a reference to it while it stays attached.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_event_attach(IntPtr p_event_manager, VlcEventType i_event_type, VlcCallback f_callback, IntPtr user_data, ref libvlc_exception_t p_exception);

        /// <summary>
        /// Detaching takes the same type, callback and user data given when attaching.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_event_detach(IntPtr p_event_manager, VlcEventType i_event_type, VlcCallback f_callback, IntPtr user_data, ref libvlc_exception_t p_exception);
        #endregion

        #region Audio
        /// <summary>
        /// The volume, mute and channel calls take the instance handle; the track calls below take
        /// the player handle.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_audio_get_channel(IntPtr p_instance, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_audio_set_channel(IntPtr p_instance, int channel, ref libvlc_exception_t p_exception);

        /// <summary>
        /// A C# bool here is marshaled as a 4-byte integer, so any nonzero value reads as true.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool libvlc_audio_get_mute(IntPtr p_instance, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_audio_set_mute(IntPtr p_instance, bool status, ref libvlc_exception_t p_exception);

        /// <summary>
        /// Flips mute without needing its current state.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_audio_toggle_mute(IntPtr p_instance, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_audio_get_volume(IntPtr p_instance, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_audio_set_volume(IntPtr p_instance, int volume, ref libvlc_exception_t p_exception);

        /// <summary>
        /// The track calls work on whatever media the player currently has.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_audio_get_track(IntPtr p_media_player, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_audio_set_track(IntPtr p_media_player, int track, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_audio_get_track_count(IntPtr p_media_player, ref libvlc_exception_t p_exception);
        #endregion

        #region Log
        /// <summary>
        /// The log is tied to the instance and must be closed with libvlc_log_close.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_log_open(IntPtr p_instance, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_log_close(IntPtr p_log, ref libvlc_exception_t p_exception);

        /// <summary>
        /// The count covers the messages held in the log when it is called.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint libvlc_log_count(IntPtr p_log, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_log_clear(IntPtr p_log, ref libvlc_exception_t p_exception);

        /// <summary>
        /// An iterator must be freed with libvlc_log_iterator_free once it is done.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_log_get_iterator(IntPtr p_log, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_log_iterator_free(IntPtr p_iter, ref libvlc_exception_t p_exception);

        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool libvlc_log_iterator_has_next(IntPtr p_iter, ref libvlc_exception_t p_exception);

        /// <summary>
        /// The engine fills the buffer passed by ref with the next message and also returns a
        /// pointer to it.
        /// </summary>
        [DllImport(LibVlc, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_log_iterator_next(IntPtr p_iter, ref libvlc_log_message p_buffer, ref libvlc_exception_t p_exception);
        #endregion
    }
}
