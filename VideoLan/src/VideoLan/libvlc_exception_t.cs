using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct libvlc_exception_t
    {
        /* True if an exception has been raised */
        public Int32 b_raised;
        /* libvlc error code */
        public Int32 i_code;
        /* error message string (UTF-8) or NULL */
        public IntPtr psz_message;

        public void Initalize()
        {
            InteropMethods.libvlc_exception_init(out this);
        }

        /// <summary>
        /// Throws the engine's message when the last native call raised, after clearing it.
        /// </summary>
        public void CheckException()
        {
            if (b_raised != 0)
            {
                string Message = Marshal.PtrToStringAnsi(psz_message);
                InteropMethods.libvlc_exception_clear(ref this);
                throw new Exception(Message);
            }
        }

        /// <summary>
        /// HadException reports whether the native call raised, then clears the state, so a second
        /// call returns false until another native call raises again.
        /// </summary>
        public bool HadException()
        {
            bool Ret = InteropMethods.libvlc_exception_raised(ref this) == 1;
            // It has been raised, so we asume it is handled
            InteropMethods.libvlc_exception_clear(ref this);
            return Ret;
        }
    }
}
