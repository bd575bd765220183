using System;

namespace VideoLan
{
    /// <summary>
    /// Event Args for a Pausable Changed Event.
    /// </summary>
    public class PausableChangedEventArgs : VlcEventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Args">The VLC arguments from the event.</param>
        /// <param name="UserData">The User Specified Data in the event.</param>
        public PausableChangedEventArgs(VlcCallbackArgs Args, IntPtr UserData)
            : base(Args, UserData)
        {

        }

        /// <summary>
        /// Determines if the event is pausable.
        /// </summary>
        public bool IsSeekable
        {
            get
            {
                // Convert.ToBoolean maps any non-zero new_pausable to true and zero to false; for
                // example, 2 gives true.
                return Convert.ToBoolean(Args.media_player_pausable_changed.new_pausable);
            }
        }
    }
}
