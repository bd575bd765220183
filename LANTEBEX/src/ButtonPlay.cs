/*
 * Shows a play/pause toggle as a PictureBox whose image follows a PlayMediaState. Playing shows
 * the pause artwork, and Pause or Stop show the play artwork. The four mouse overrides swap
 * between the normal (1) and highlighted (2) picture of the same pair: enter and down highlight,
 * and up and leave restore. Each override changes the image before calling the base method, so
 * attached handlers already see the new image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LANTEBEX
{
    class ButtonPlay:PictureBox
    {
        /// <summary>
        /// Writing this field directly skips SetImage, so the picture stays as it is until the next
        /// mouse event or property set. The property is the path that updates both.
        /// </summary>
        public PlayMediaState m_PlayMediaState = PlayMediaState.Stop;
                    
        public ButtonPlay()
            : base()
        {
            this.SizeMode = PictureBoxSizeMode.AutoSize;

        }

        /// <summary>
        /// The form sets this after each state change, and that is what moves the button between
        /// the play and pause artwork.
        /// </summary>
        public PlayMediaState PlayMediaState
        {
            set
            {
                m_PlayMediaState = value;
                this.SetImage();
            }
            get
            {
                return m_PlayMediaState;
            }
        }

        /// <summary>
        /// A value outside the three cases leaves the current image in place.
        /// </summary>
        private void SetImage()
        {
            switch (m_PlayMediaState)
            {
                case PlayMediaState.Playing:
                    this.Image = Properties.Resources.pause1;
                    break;
                case PlayMediaState.Pause:
                    this.Image = Properties.Resources.playvideo1;
                    break;
                case PlayMediaState.Stop:
                    this.Image = Properties.Resources.playvideo1;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Hover shows the highlighted picture for the current state, for example pause2 while
        /// Playing.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
                switch (m_PlayMediaState)
                {
                    case PlayMediaState.Playing:
                        this.Image = Properties.Resources.pause2;
                        break;
                    case PlayMediaState.Pause:
                        this.Image = Properties.Resources.playvideo2;
                        break;
                    case PlayMediaState.Stop:
                        this.Image = Properties.Resources.playvideo2;
                        break;

                    default:
                        break;
                }
             
            base.OnMouseEnter(e);
        }
        /// <summary>
        /// Pressing shows the same highlighted picture as hover.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
                switch (m_PlayMediaState)
                {
                    case PlayMediaState.Playing:
                        this.Image = Properties.Resources.pause2;
                        break;
                    case PlayMediaState.Pause:
                        this.Image = Properties.Resources.playvideo2;
                        break;
                    case PlayMediaState.Stop:
                        this.Image = Properties.Resources.playvideo2;
                        break;

                    default:
                        break;
                }
             
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Release returns to the normal picture, so a click ends on the same image SetImage would
        /// pick.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
                switch (m_PlayMediaState)
                {
                    case PlayMediaState.Playing:
                        this.Image = Properties.Resources.pause1;
                        break;
                    case PlayMediaState.Pause:
                        this.Image = Properties.Resources.playvideo1;
                        break;
                    case PlayMediaState.Stop:
                        this.Image = Properties.Resources.playvideo1;
                        break;

                    default:
                        break;
                }
             
            base.OnMouseUp(e);

        }
        /// <summary>
        /// Leaving also restores the normal picture, which undoes a hover or a press that was
        /// dragged off the button.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
              switch (m_PlayMediaState)
                {
                    case PlayMediaState.Playing:
                        this.Image = Properties.Resources.pause1;
                        break;
                    case PlayMediaState.Pause:
                        this.Image = Properties.Resources.playvideo1;
                        break;
                    case PlayMediaState.Stop:
                        this.Image = Properties.Resources.playvideo1;
                        break;

                    default:
                        break;
                }
             
            base.OnMouseLeave(e);
        }
    }
}
