using System;

namespace VideoLan
{
    /// <summary>
    /// Provides access to VLCs Audio Functions.
    /// </summary>
    public class VlcAudio
    {
        /// <summary>
        /// The Exception returned from VLCs Functions
        /// </summary>
        private libvlc_exception_t ex;

        /// <summary>
        /// The Player the Audio is for.
        /// </summary>
        public VlcMediaPlayer _Player;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Player">The VLC player in use</param>
        public VlcAudio(VlcMediaPlayer Player)
        {
            this._Player = Player;
            // ex must be initialized before the first native call, because every member passes it
            // by ref for the engine to fill.
            ex = new libvlc_exception_t();
            ex.Initalize();
        }

        /// <summary>
        /// Gets or Sets the current channel for the player.
        /// </summary>
        public int Channel
        {
            get
            {
                // Channel, Mute, Volume and ToggleMute act on the engine instance handle, not on
                // the media player handle.
                int Ret = InteropMethods.libvlc_audio_get_channel(_Player._Vlc.p_instance, ref ex);
                ex.CheckException();
                return Ret;
            }
            set
            {
                InteropMethods.libvlc_audio_set_channel(_Player._Vlc.p_instance, value, ref ex);
                ex.CheckException();
            }
        }

        /// <summary>
        /// Gets or sets if the player is muted.
        /// </summary>
        public bool Mute
        {
            get
            {
                bool Ret = InteropMethods.libvlc_audio_get_mute(_Player._Vlc.p_instance, ref ex);
                ex.CheckException();
                return Ret;
            }
            set
            {
                InteropMethods.libvlc_audio_set_mute(_Player._Vlc.p_instance, value, ref ex);
                ex.CheckException();
            }
        }

        /// <summary>
        /// Gets or sets the currently playing track.
        /// </summary>
        public int Track
        {
            get
            {
                // Track and TrackCount use the media player handle rather than the instance handle
                // used by the other audio members.
                int Ret = InteropMethods.libvlc_audio_get_track(_Player.p_media_player, ref ex);
                ex.CheckException();
                return Ret;
            }
            set
            {
                InteropMethods.libvlc_audio_set_track(_Player.p_media_player, value, ref ex);
                ex.CheckException();
            }
        }

        /// <summary>
        /// Gets the number of audio tracks.
        /// </summary>
        public int TrackCount
        {
            get
            {
                int Ret = InteropMethods.libvlc_audio_get_track_count(_Player.p_media_player, ref ex);
                ex.CheckException();
                return Ret;
            }
        }

        /// <summary>
        /// Gets or sets the volume of the player.
        /// </summary>
        public int Volume
        {
            get
            {
                // The volume is passed to and from the engine without any range check here.
                int Ret = InteropMethods.libvlc_audio_get_volume(_Player._Vlc.p_instance, ref ex);
                ex.CheckException();
                return Ret;
            }
            set
            {
                InteropMethods.libvlc_audio_set_volume(_Player._Vlc.p_instance, value, ref ex);
                ex.CheckException();
            }
        }

        /// <summary>
        /// Toggles muting the player.
        /// </summary>
        public void ToggleMute()
        {
            // Toggles relative to the engine's current state, so the result depends on mute
            // changes made elsewhere; use the Mute setter for a known state.
            InteropMethods.libvlc_audio_toggle_mute(_Player._Vlc.p_instance, ref ex);
            ex.CheckException();
        }
    }
}
