using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// A log message.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct libvlc_log_message
    {
        /// <summary>
        /// The size of the structure.
        /// </summary>
        public uint sizeof_msg;
        /// <summary>
        /// The severity of the message.
        /// </summary>
        public int i_severity;
        /// <summary>
        /// The type name of the message.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string psz_type;
        /// <summary>
        /// The module name of the message.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string psz_name;
        /// <summary>
        /// The longer header version of the mesage.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string psz_header;
        /// <summary>
        /// The raw log message.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string psz_message;
    }
}
