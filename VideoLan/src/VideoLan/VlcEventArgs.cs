using System;

namespace VideoLan
{
    /// <summary>
    /// Base Event Args for VLC events.
    /// </summary>
    public class VlcEventArgs : EventArgs
    {
        /// <summary>
        /// The User Specified Data in the event.
        /// </summary>
        private IntPtr _UserData;

        /// <summary>
        /// The VLC arguments from the event.
        /// </summary>
        private VlcCallbackArgs _Args;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Args">The VLC arguments from the event.</param>
        /// <param name="UserData">The User Specified Data in the event.</param>
        public VlcEventArgs(VlcCallbackArgs Args, IntPtr UserData)
        {
            // Both values are kept as passed and exposed only through getters; derived classes
            // read their typed payload fields from Args.
            _Args = Args;
            _UserData = UserData;
        }

        /// <summary>
        /// Gets the User Specified Data in the event.
        /// </summary>
        public IntPtr UserData
        {
            get
            {
                // This class never reads or frees the pointer; it is returned unchanged.
                return _UserData;
            }
        }

        /// <summary>
        /// Gets the VLC arguments from the event.
        /// </summary>
        public VlcCallbackArgs Args
        {
            get
            {
                return _Args;
            }
        }
    }
}
