namespace VideoLan
{
    /// <summary>
    /// One message read from a <see cref="VlcLog"/>.
    /// </summary>
    public class VlcLogMessage
    {
        /// <summary>
        /// The message as the engine filled it.
        /// </summary>
        public libvlc_log_message msg;
    }
}
