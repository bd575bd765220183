using System;
using System.Collections.Generic;

namespace VideoLan
{
    /// <summary>
    /// Wraps one native event manager handle and tracks which event types were attached through it.
    /// </summary>
    public class VlcEventManager
    {
        #region Private Instance Variables
        /// <summary>
        /// The last exception that ocurred while calling a VLC function.
        /// </summary>
        private libvlc_exception_t ex;

        /// <summary>
        /// The handle to the event manager.
        /// </summary>
        private IntPtr p_event_manager;

        /// <summary>
        /// The events that have been attached via this manager.
        /// </summary>
        private List<VlcEventType> Attached;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a new instance
        /// </summary>
        /// <param name="p_event_manager">Handle to the event manager.</param>
        public VlcEventManager(IntPtr p_event_manager)
        {
            Attached = new List<VlcEventType>();
            this.p_event_manager = p_event_manager;
            ex = new libvlc_exception_t();
            ex.Initalize();
        }
        #endregion

        #region Event Functions
        /// <summary>
        /// Attaches an event to a specific callback.
        /// </summary>
        /// <param name="EventType"></param>
        /// <param name="Callback"></param>
        /// <param name="UserData"></param>
        public void AttachEvent(VlcEventType EventType, VlcCallback Callback, IntPtr UserData)
        {
            // Callback is not stored here; the caller must keep the delegate referenced while
            // attached, or the garbage collector may free it under the native code.
            InteropMethods.libvlc_event_attach(p_event_manager, EventType, Callback, UserData, ref ex);
            ex.CheckException();
            // Recorded after the native call; attaching the same type twice adds two entries.
            Attached.Add(EventType);
        }

        /// <summary>
        /// Detaches an event from a specific callback.
        /// </summary>
        /// <param name="EventType"></param>
        /// <param name="Callback"></param>
        /// <param name="UserData"></param>
        public void DetachEvent(VlcEventType EventType, VlcCallback Callback, IntPtr UserData)
        {
            InteropMethods.libvlc_event_detach(p_event_manager, EventType, Callback, UserData, ref ex);
            ex.CheckException();
            // List.Remove drops one entry only, so a type attached twice stays attached after a
            // single detach.
            Attached.Remove(EventType);
        }

        /// <summary>
        /// Checks to see if the specified event has been attached.
        /// </summary>
        /// <param name="EventType">The event type.</param>
        /// <returns>True if the events been attached, False otherwise.</returns>
        public bool IsAttached(VlcEventType EventType)
        {
            return (Attached.Contains(EventType));
        }
        #endregion
    }
}
