using System;

namespace VideoLan
{
    /// <summary>
    /// Event Args for a State Changed Event.
    /// </summary>
    public class StateChangedEventArgs : VlcEventArgs
    {
        /// <summary>
        /// The New State of the event.
        /// </summary>
        private VlcState _State;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Args">The VLC arguments from the event.</param>
        /// <param name="UserData">The User Specified Data in the event.</param>
        public StateChangedEventArgs(VlcCallbackArgs Args, IntPtr UserData)
            : base(Args, UserData)
        {
            // The state is copied from the media_state_changed payload once, at construction.
            _State = this.Args.media_state_changed.new_state;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Args">The VLC arguments from the event.</param>
        /// <param name="UserData">The User Specified Data in the event.</param>
        /// <param name="NewState">The new VLC state.</param>
        public StateChangedEventArgs(VlcCallbackArgs Args, IntPtr UserData, VlcState NewState)
            : base(Args, UserData)
        {
            // This overload takes the state from the caller and never reads the payload's
            // new_state field, so Args may carry any event type.
            _State = NewState;
        }

        /// <summary>
        /// Gets the NewState for the Media State Changed event.
        /// </summary>
        public VlcState NewState
        {
            get
            {
                return _State;
            }
        }
    }
}
