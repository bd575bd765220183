using System;

namespace VideoLan
{
    /// <summary>
    /// Event Args for a Seekable Changed Event.
    /// </summary>
    public class SeekableChangedEventArgs : VlcEventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Args">The VLC arguments from the event</param>
        /// <param name="UserData">The User Specified Data in the event</param>
        public SeekableChangedEventArgs(VlcCallbackArgs Args, IntPtr UserData)
            : base(Args, UserData)
        {
        }

        /// <summary>
        /// Gets if this event is seekable
        /// </summary>
        public bool IsSeekable
        {
            get
            {
                // Any non-zero new_seekable maps to true and zero to false; the value is read from
                // Args on each access.
                return Convert.ToBoolean(this.Args.media_player_seekable_changed.new_seekable);
            }
        }
    }
}
