using System;

namespace VideoLan
{
    /// <summary>
    /// One engine instance; the audio settings and the log belong to it.
    /// </summary>
    public class VlcInstance : IDisposable
    {
        /// <summary>
        /// The last exception that ocurred while calling a VLC function.
        /// </summary>
        private libvlc_exception_t ex;

        /// <summary>
        /// The handle to the engine instance.
        /// </summary>
        public IntPtr p_instance;

        /// <summary>
        /// Creates a new engine instance.
        /// </summary>
        /// <param name="Args">The engine's command line options.</param>
        public VlcInstance(string[] Args)
        {
            ex = new libvlc_exception_t();
            ex.Initalize();
            p_instance = InteropMethods.libvlc_new(Args.Length, Args, ref ex);
            ex.CheckException();
        }

        /// <summary>
        /// Releases the engine instance.
        /// </summary>
        public void Dispose()
        {
            if (p_instance != IntPtr.Zero)
            {
                InteropMethods.libvlc_release(p_instance);
            }
            p_instance = IntPtr.Zero;
        }
    }
}
