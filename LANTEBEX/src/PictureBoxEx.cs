/*
 * Gives an existing PictureBox hover and press artwork without subclassing it. The constructor
 * attaches four mouse handlers to the box, and each handler puts the matching stored image on it
 * when one has been set; a null slot leaves the current image. The slots are typed object and cast
 * with as Image, so a value that is not an Image clears the picture.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LANTEBEX
{
    /// <summary>
    /// 可以利用这个类对按钮的各个动作设图片
    /// </summary>
    class PictureBoxEx
    {
        public PictureBoxEx(PictureBox ptbButton)
        {
            m_ptbButton = ptbButton;
            // With a null box no handlers are attached, so the image slots never take effect.
            if (m_ptbButton != null)
            {
                m_ptbButton.MouseDown += new MouseEventHandler(m_ptbButton_MouseDown);
                m_ptbButton.MouseEnter += new EventHandler(m_ptbButton_MouseEnter);
                m_ptbButton.MouseLeave += new EventHandler(m_ptbButton_MouseLeave);
                m_ptbButton.MouseUp += new MouseEventHandler(m_ptbButton_MouseUp);
            }
        }

        PictureBox m_ptbButton;//对某一按钮设置图片

        public object MouseDownImg
        {
            get { return m_MouseDownImg; }
            set { m_MouseDownImg = value; }

        }
        object m_MouseDownImg;

        public object MouseEnterImg
        {
            get { return m_MouseEnterImg; }
            set { m_MouseEnterImg = value; }
        }
        object m_MouseEnterImg;


        public object MouseLeaveImg
        {
            get { return m_MouseLeaveImg; }
            set { m_MouseLeaveImg = value; }
        }
        object m_MouseLeaveImg;


        public object MouseUpImg
        {
            get { return m_MouseUpImg; }
            set { m_MouseUpImg = value; }
        }
        object m_MouseUpImg;

        /// <summary>
        /// Down and Up are kept apart from Enter and Leave, so a press can show one picture and a
        /// release another, as the stop button does with stop2 and stop1.
        /// </summary>
        void m_ptbButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_MouseDownImg != null)
            {
                m_ptbButton.Image = m_MouseDownImg as Image;
            }
        }

        void m_ptbButton_MouseEnter(object sender, EventArgs e)
        {
            if (m_MouseEnterImg != null)
            {
                m_ptbButton.Image = m_MouseEnterImg as Image;
            }
        }

        void m_ptbButton_MouseLeave(object sender, EventArgs e)
        {
            if (m_MouseLeaveImg != null)
            {
                m_ptbButton.Image = m_MouseLeaveImg as Image;
            }
        }


        void m_ptbButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_MouseUpImg != null)
            {
                m_ptbButton.Image = m_MouseUpImg as Image;
            }
        }


        /// <summary>
        /// Puts an image on the box at once, outside any mouse event; the next event with a set
        /// slot replaces it.
        /// </summary>
        public Image SetImage
        {
            set
            {
                m_ptbButton.Image = value;
            }
        }


    }
}
