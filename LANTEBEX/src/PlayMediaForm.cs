/*
 * Plays one media file in a form with a play/pause button, a stop button, a seek slider and a time
 * label. The constructor reads the file's duration and frame size through MediaInfo and sizes the
 * form to the video, and playback runs in flvPlayer1. The form counts progress itself: a
 * one-second timer adds 1 to m_Position and moves the slider, and the slider's ValueChanged
 * rewrites the time label. m_PlayMediaState tracks Stop, Playing and Pause, and each change is
 * copied into ptbPlay so its artwork follows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
 

namespace LANTEBEX
{
    public partial class PlayMediaForm : Form
    {
        #region Private Fields
        private string m_FileName;
        private MediaInfo m_MediaInfo;

        private string m_StrDuration;  //format : 00:03:44
 
        private string m_Title = "Media Player"; 

       
        /// <summary>
        /// Set when a press starts on the slider and cleared on release, so a release counts as a
        /// seek only when the press began there.
        /// </summary>
        private bool m_CanChanged = false;
        /// <summary>
        /// Seconds played as counted by the timer, not read back from the player; it is also the
        /// seek target.
        /// </summary>
        private int m_Position = 0;
        private int m_Duration;  //seconds :124

        private PlayMediaState m_PlayMediaState = PlayMediaState.Stop;
 
        #endregion

        #region Construct function
        /// <summary>
        /// Any failure while reading metadata or sizing is swallowed, leaving the form at its
        /// designer size; the MediaInfo is closed and the buttons are set up all the same.
        /// </summary>
        public PlayMediaForm(string strFileName)
        {
            InitializeComponent();
            try
            {
                this.Text = m_Title;    
                m_FileName = strFileName;
                m_MediaInfo = new MediaInfo();
                // Runs before sizing because GetMediaSize reads from the MediaInfo opened here.
                LoadMediaInfo();  

                
                SetFlvPlayerSize(m_FileName); 
            }
            catch { }
            finally
            {
                m_MediaInfo.Close();
            }

            // Attached after the initial sizing, so the 240×180 minimum is not applied to the size
            // the constructor set.
            this.Resize += PlayMediaForm_Resize;

            InitButtonImg();
            ptbStop.Enabled = false;
        }

        private void InitButtonImg()
        {
            PictureBoxEx ptbStopEx = new PictureBoxEx(ptbStop);
            ptbStopEx.MouseDownImg = Properties.Resources.stop2;
            ptbStopEx.MouseEnterImg = Properties.Resources.stop2;
            ptbStopEx.MouseLeaveImg = Properties.Resources.stop1;
            ptbStopEx.MouseUpImg = Properties.Resources.stop1;

        }


        /// <summary>
        /// 取出文件信息并设置信息
        /// 取出文件持续时间、视频尺寸
        /// </summary>
        public void LoadMediaInfo()
        {
            m_MediaInfo.Open(m_FileName);

            string strDuration = m_MediaInfo.GetMediaInfo(MediaInfo.MediaInfoType.VideoPlayTimeSecond);
            // An empty duration leaves the slider range at 0 and both labels as the designer set
            // them.
            if (strDuration.Length < 1)
            {
                m_Duration = 0;
                m_StrDuration = "00:00:00";

            }
            else
            {
                // The duration in whole seconds becomes the slider Maximum below, one step per
                // second; for example, 124 gives 00:02:04.
                m_Duration = Convert.ToInt32(strDuration);
                m_StrDuration = ConvertFun.GetLength(m_Duration);
                //size
                labSize.Text = "Size: " + m_MediaInfo.GetMediaInfo(MediaInfo.MediaInfoType.VideoWidth).ToString()
                                   + "×" + m_MediaInfo.GetMediaInfo(MediaInfo.MediaInfoType.VideoHeight).ToString();

                labTime.Text = "Duration: 00:00:00 / " + m_StrDuration;
                
            }
            trkMediaTracker.Maximum = m_Duration;
            trkMediaTracker.Value = 0;
        }

        #endregion

        #region Play Function
        public void Play()
        {
            try
            { 
                flvPlayer1.Show();
                this.Text = CMM.GetFileNameWithoutExt(m_FileName);  
                
                
                // The timer starts before Play; an exception in Play stops it again.
                tmrProgress.Start();
                m_Position = 0;
                flvPlayer1.Play(m_FileName);
                trkMediaTracker.Enabled = true;
                trkMediaTracker.Cursor = Cursors.Hand;

                // Set here as well as in ptbPlay_Click, so a direct call to Play also leaves the
                // form in Playing.
                m_PlayMediaState = PlayMediaState.Playing;
                ptbPlay.PlayMediaState = m_PlayMediaState;
                ptbStop.Enabled = true; 

            }
            catch
            {
                tmrProgress.Stop();
                m_PlayMediaState = PlayMediaState.Stop;
            }
        }
        /// <summary>
        /// 暂停后恢复
        /// </summary>
        public void Resume()
        {
            flvPlayer1.Resume();
        }

        /// <summary>
        /// 暂停
        /// </summary>
        public void Pause()
        {
            flvPlayer1.Pause();
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public void Stop()
        {
            flvPlayer1.Hide();
            flvPlayer1.Stop();

            this.Text = m_Title;
            ptbStop.Enabled = false;
            tmrProgress.Stop();
            m_PlayMediaState = PlayMediaState.Stop;
            ptbPlay.PlayMediaState = m_PlayMediaState;
            trkMediaTracker.Enabled = false;
            // m_Position is not reset here; Play sets it back to 0 before the next run.
            trkMediaTracker.Value = 0;

            trkMediaTracker.Cursor = Cursors.Default;
        } 

        #endregion

        #region Private Function
        /// <summary>
        /// 初始化窗口大小
        /// </summary>
        /// <param name="strFileName"></param>
        private void SetFlvPlayerSize(string strFileName)
        {
            Size asize = GetMediaSize(strFileName);
            // A 320×240 video gives a 326×344 form; the extra height leaves room for the bottom
            // panel below the docked player.
            this.Size = new Size(asize.Width + 6, asize.Height + 100 + 4);
        }

        /// <summary>
        /// 获取媒体大小
        /// </summary>
        private Size GetMediaSize(string strFileName)
        {
            // Convert.ToInt16 throws on an empty or non-numeric string, and the constructor's
            // catch then keeps the designer size.
            int mMedioWidth =Convert.ToInt16( m_MediaInfo.GetMediaInfo(MediaInfo.MediaInfoType.VideoWidth));
            int mMedioHeight = Convert.ToInt16(m_MediaInfo.GetMediaInfo(MediaInfo.MediaInfoType.VideoHeight));
            

            m_MediaInfo.Close();
            return new Size(mMedioWidth, mMedioHeight);
        }

        protected void PlayMediaForm_Resize(object sender, EventArgs e)
        {
            Size size = new Size(flvPlayer1.Width, flvPlayer1.Height);

            // The handler is detached while it sets Width, so the size change cannot re-enter it.
            // The player is held at least 240 wide: for example, a 200-wide player sets the form
            // to 246.
            if (size.Width < 240)
            {
                this.Resize -= PlayMediaForm_Resize;
                size.Width = 240;
                this.Width = size.Width + 6;
                this.Resize += PlayMediaForm_Resize;
            }

            // Height works the same way, setting the form to 180 + 104 = 284.
            if (size.Height < 180)
            {
                this.Resize -= PlayMediaForm_Resize;
                size.Height = 180;
                this.Height = size.Height + 100 + 4;
                this.Resize += PlayMediaForm_Resize;
            }

        }

        #endregion        

        /// <summary>
        /// Stopping the timer while Playing keeps ticks from moving the thumb while it is being
        /// dragged.
        /// </summary>
        private void trkMediaTracker_MouseDown(object sender, MouseEventArgs e)
        {
            m_CanChanged = true;
            if (m_PlayMediaState == PlayMediaState.Playing)
            {
                tmrProgress.Stop();
            } 
 
        }

        private void trkMediaTracker_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_CanChanged)
            {
                m_CanChanged = false;
                if (m_PlayMediaState == PlayMediaState.Playing)
                {
                    // Only a release while Playing seeks. When paused, the new value waits for the
                    // play click, which compares it with m_Position.
                    m_Position = trkMediaTracker.Value;
                    DrapPosition(); 
                    tmrProgress.Start();
                }
            }
             
        }

        private void DrapPosition()
        {
            flvPlayer1.SeekVideo(m_Position); 
        }

        private void ptbPlay_Click(object sender, EventArgs e)
        {
            if (m_PlayMediaState == PlayMediaState.Stop)
            {
                m_PlayMediaState = PlayMediaState.Playing;
                this.Play();
            }
            else if (m_PlayMediaState == PlayMediaState.Pause)
            {
                tmrProgress.Start();
                m_PlayMediaState = PlayMediaState.Playing;
                // An unmoved slider means the player can simply resume, and a moved one is sought
                // to instead; for example, m_Position 30 with the slider at 50 seeks to second 50.
                if (m_Position == trkMediaTracker.Value)
                {
                    this.Resume();
                }
                else
                {
                    m_Position = trkMediaTracker.Value;
                    flvPlayer1.SeekVideo(m_Position);
                }

            }
            else if (m_PlayMediaState == PlayMediaState.Playing)
            {
                tmrProgress.Stop();
                m_PlayMediaState = PlayMediaState.Pause;
                this.Pause();
            }
            ptbPlay.PlayMediaState = m_PlayMediaState;
        }

        private void ptbStop_Click(object sender, EventArgs e)
        {
            if (m_PlayMediaState != PlayMediaState.Stop)
                this.Stop();
        }

        /// <summary>
        /// Runs once a second (Interval 1000). Reaching m_Duration stops playback, so a 124-second
        /// file stops on the 124th tick after start.
        /// </summary>
        private void tmrProgress_Tick(object sender, EventArgs e)
        {
            try
            {
                m_Position = m_Position + 1; 
                if (m_Position >= m_Duration)
                {
                    tmrProgress.Enabled = false;
                    this.Stop();
                }
                else
                {
                    trkMediaTracker.Value = m_Position;
                }

                ShowPlayTime();
            }
            catch (Exception)
            {
            }

        }

        private void ShowPlayTime()
        {

        }

        private void ptbPlay_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Updates the time label from the slider; for example, a value of 75 with a 124-second
        /// file shows Duration: 00:01:15 / 00:02:04.
        /// </summary>
        private void trkMediaTracker_ValueChanged(object sender, EventArgs e)
        {
            int nowSeconds = trkMediaTracker.Value;
            string strNowTime = ConvertFun.GetLength(nowSeconds);

            labTime.Text = "Duration: " + strNowTime + " / " + this.m_StrDuration;
        }

       


    }
}
