using System;
using System.Collections.Generic;
using System.Collections;

namespace VideoLan
{
    /// <summary>
    /// Allows access to are VLC internal logging.
    /// </summary>
    public class VlcLog : IEnumerable<VlcLogMessage>, IDisposable
    {
        /// <summary>
        /// The last exception that ocurred while calling a VLC function.
        /// </summary>
        private libvlc_exception_t ex;

        /// <summary>
        /// The handle to the vlc log file
        /// </summary>
        public IntPtr p_log;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="p_log">The handle to the vlc log file.</param>
        public VlcLog(IntPtr p_log)
        {
            // The log takes ownership of p_log; Dispose or the finalizer closes it.
            this.p_log = p_log;
        }

        /// <summary>
        /// Gets the number of message in the log file.
        /// </summary>
        public uint Count
        {
            get
            {
                uint Ret = InteropMethods.libvlc_log_count(p_log, ref ex);
                ex.CheckException();
                return Ret;
            }
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~VlcLog()
        {
            // Dispose(false) still closes the native log, because the disposing flag is never
            // consulted.
            Dispose(false);
        }

        /// <summary>
        /// Clears the log file.
        /// </summary>
        public void Clear()
        {
            InteropMethods.libvlc_log_clear(p_log, ref ex);
            ex.CheckException();
        }

        /// <summary>
        /// Gets the enumerator to enumerate through the log.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<VlcLogMessage> GetEnumerator()
        {
            // Each call opens a new native iterator; the caller must dispose the enumerator to
            // free it, otherwise it is freed only at finalization.
            return new LogEnumerator(this);
        }

        /// <summary>
        /// Gets the enumerator to enumerate through the log.
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return new LogEnumerator(this);
        }

        #region Dispose
        /// <summary>
        /// Closes and disposes of the log file
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The native log is already closed, so the finalizer must not run and close it again.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Closes and disposes of the log file
        /// </summary>
        /// <param name="disposing">Determines if the object is current disposing.</param>
        protected void Dispose(bool disposing)
        {
            if (p_log != IntPtr.Zero)
            {
                InteropMethods.libvlc_log_close(p_log, ref ex);
                ex.CheckException();
            }
            // Zeroing p_log after close makes a second Dispose skip the native call.
            p_log = IntPtr.Zero;
        }
        #endregion

        /// <summary>
        /// An enumerator for the log file.
        /// </summary>
        private class LogEnumerator : IEnumerator<VlcLogMessage>, IDisposable
        {
            /// <summary>
            /// The log file to enumerate through.
            /// </summary>
            private VlcLog _log;

            /// <summary>
            /// The Current Message.
            /// </summary>
            private VlcLogMessage _Current;

            /// <summary>
            /// The handle to the enumerator.
            /// </summary>
            public IntPtr it;

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="log">The log to enumerate through.</param>
            public LogEnumerator(VlcLog log)
            {
                _log = log;
                Init();
            }

            /// <summary>
            /// Gets the current message.
            /// </summary>
            public object Current
            {
                get
                {
                    return _Current;
                }
            }

            VlcLogMessage IEnumerator<VlcLogMessage>.Current
            {
                get { return _Current; }
            }

            /// <summary>
            /// Destructor.
            /// </summary>
            ~LogEnumerator()
            {
                Dispose(false);
            }

            /// <summary>
            /// Initalizes the Enumerator.
            /// </summary>
            private void Init()
            {
                // The iterator is taken from the log's handle, so the log must not be closed while
                // an enumerator is alive.
                it = InteropMethods.libvlc_log_get_iterator(_log.p_log, ref _log.ex);
                _log.ex.CheckException();
            }

            #region Dispose
            /// <summary>
            /// Closes and disposes of the log file
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Closes and disposes of the log file
            /// </summary>
            /// <param name="disposing">Determines if the object is current disposing.</param>
            protected void Dispose(bool disposing)
            {
                if (it != IntPtr.Zero)
                {
                    InteropMethods.libvlc_log_iterator_free(it, ref _log.ex);
                    _log.ex.CheckException();
                }
                // Zeroing it lets Reset and a later finalizer run Dispose without freeing the
                // iterator twice.
                it = IntPtr.Zero;
            }
            #endregion

            /// <summary>
            /// Resets the Enumerator back to the beginning.
            /// </summary>
            public void Reset()
            {
                // Frees the current native iterator before Init opens a new one, so the old handle
                // is not left open.
                Dispose(false);
                _Current = null;
                Init();
            }

            /// <summary>
            /// Checks to see if there is another item.
            /// </summary>
            /// <returns>True if another item is available, False otherwise.</returns>
            public bool MoveNext()
            {
                // has_next is checked before next; when it is false Current keeps the previous
                // message.
                bool next = InteropMethods.libvlc_log_iterator_has_next(it, ref _log.ex);
                _log.ex.CheckException();
                if (next)
                {
                    // A new VlcLogMessage is created per item so Current values already handed out
                    // are not overwritten by the native fill.
                    _Current = new VlcLogMessage();
                    InteropMethods.libvlc_log_iterator_next(it, ref _Current.msg, ref _log.ex);
                    _log.ex.CheckException();
                }
                return next;
            }
        }
    }
}
