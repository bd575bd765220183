using System.Windows.Forms;
using VideoLan;

namespace LANTEBEX
{
    /// <summary>
    /// The video surface: plays one media file through VideoLan's player, drawing on this
    /// control's own window. The engine is started on the first Play.
    /// </summary>
    public class FlvPlayer : UserControl
    {
        private VlcMediaPlayer m_Player;

        /// <summary>
        /// Plays a file from its beginning.
        /// </summary>
        public void Play(string strFileName)
        {
            if (m_Player == null)
            {
                m_Player = new VlcMediaPlayer(new VlcInstance(new string[0]));
                m_Player.Drawable = this.Handle;
            }
            m_Player.Open(strFileName);
            m_Player.Play();
        }

        public void Pause()
        {
            m_Player.Pause();
        }

        public void Resume()
        {
            m_Player.Play();
        }

        public void Stop()
        {
            m_Player.Stop();
        }

        /// <summary>
        /// Moves to a second of the media and plays on from there, also when paused.
        /// </summary>
        public void SeekVideo(int nSeconds)
        {
            m_Player.Time = nSeconds * 1000L;
            // Play resumes a paused player and leaves a playing one as it is.
            m_Player.Play();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Player != null)
            {
                m_Player.Dispose();
                m_Player._Vlc.Dispose();
                m_Player = null;
            }
            base.Dispose(disposing);
        }
    }
}
