using System;

namespace VideoLan
{
    /// <summary>
    /// Event Args for a Position Changed Event
    /// </summary>
    public class PositionChangedEventArgs : VlcEventArgs
    {
        /// <summary>
        /// The Constructor
        /// </summary>
        /// <param name="Args">The VLC arguments from the event.</param>
        /// <param name="UserData">The User Specified Data in the event.</param>
        public PositionChangedEventArgs(VlcCallbackArgs Args, IntPtr UserData)
            : base(Args, UserData)
        {
        }

        /// <summary>
        /// Gets the position of the event.
        /// </summary>
        public float Position
        {
            get
            {
                // The position is returned as the native float, read from Args on each access,
                // with no scaling or range check.
                return this.Args.media_player_position_changed.new_position;
            }
        }
    }
}
