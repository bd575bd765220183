using System;

namespace VideoLan
{
    /// <summary>
    /// Event Args for a Time Changed event.
    /// </summary>
    public class TimeChangedEventArgs : VlcEventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Args">The VLC arguments from the event.</param>
        /// <param name="UserData">The User Specified Data in the event.</param>
        public TimeChangedEventArgs(VlcCallbackArgs Args, IntPtr UserData)
            : base(Args, UserData)
        {
        }

        /// <summary>
        /// Gets the time of the event.
        /// </summary>
        public Int64 Time
        {
            get
            {
                // Returns the native 64-bit value unchanged; no unit conversion is applied here.
                return this.Args.media_player_time_changed.new_time;
            }
        }
    }
}
