using System;

namespace VideoLan
{
    /// <summary>
    /// Plays one media at a time on an engine instance.
    /// </summary>
    public class VlcMediaPlayer : IDisposable
    {
        /// <summary>
        /// The last exception that ocurred while calling a VLC function.
        /// </summary>
        private libvlc_exception_t ex;

        /// <summary>
        /// The engine instance the player runs on.
        /// </summary>
        public VlcInstance _Vlc;

        /// <summary>
        /// The handle to the media player.
        /// </summary>
        public IntPtr p_media_player;

        /// <summary>
        /// Creates a new media player.
        /// </summary>
        /// <param name="Vlc">The engine instance to play on.</param>
        public VlcMediaPlayer(VlcInstance Vlc)
        {
            _Vlc = Vlc;
            ex = new libvlc_exception_t();
            ex.Initalize();
            p_media_player = InteropMethods.libvlc_media_player_new(_Vlc.p_instance, ref ex);
            ex.CheckException();
        }

        /// <summary>
        /// Sets the window the video is drawn on.
        /// </summary>
        public IntPtr Drawable
        {
            set
            {
                InteropMethods.libvlc_media_player_set_hwnd(p_media_player, value, ref ex);
                ex.CheckException();
            }
        }

        /// <summary>
        /// Gets the state of the player.
        /// </summary>
        public VlcState State
        {
            get
            {
                VlcState Ret = InteropMethods.libvlc_media_player_get_state(p_media_player, ref ex);
                ex.CheckException();
                return Ret;
            }
        }

        /// <summary>
        /// Gets or sets the time played, in milliseconds.
        /// </summary>
        public Int64 Time
        {
            get
            {
                Int64 Ret = InteropMethods.libvlc_media_player_get_time(p_media_player, ref ex);
                ex.CheckException();
                return Ret;
            }
            set
            {
                InteropMethods.libvlc_media_player_set_time(p_media_player, value, ref ex);
                ex.CheckException();
            }
        }

        /// <summary>
        /// Makes a file the player's media; Play then starts it.
        /// </summary>
        /// <param name="FileName">The path of the media file.</param>
        public void Open(string FileName)
        {
            IntPtr p_media = InteropMethods.libvlc_media_new(_Vlc.p_instance, FileName, ref ex);
            ex.CheckException();
            // The player keeps its own reference, so the media is released at once.
            InteropMethods.libvlc_media_player_set_media(p_media_player, p_media, ref ex);
            InteropMethods.libvlc_media_release(p_media);
            ex.CheckException();
        }

        /// <summary>
        /// Starts playing, or resumes when paused.
        /// </summary>
        public void Play()
        {
            InteropMethods.libvlc_media_player_play(p_media_player, ref ex);
            ex.CheckException();
        }

        /// <summary>
        /// Pauses playing, or resumes when paused.
        /// </summary>
        public void Pause()
        {
            InteropMethods.libvlc_media_player_pause(p_media_player, ref ex);
            ex.CheckException();
        }

        /// <summary>
        /// Stops playing.
        /// </summary>
        public void Stop()
        {
            InteropMethods.libvlc_media_player_stop(p_media_player, ref ex);
            ex.CheckException();
        }

        /// <summary>
        /// Releases the media player; the engine instance stays.
        /// </summary>
        public void Dispose()
        {
            if (p_media_player != IntPtr.Zero)
            {
                InteropMethods.libvlc_media_player_release(p_media_player);
            }
            p_media_player = IntPtr.Zero;
        }
    }
}
