/*
 * Builds an image button from a PictureBox that holds a child Label for its caption. The
 * constructor creates and styles the label and routes its mouse and click events back into the
 * box's own On methods, so pressing the text acts like pressing the image. Text, FontL and
 * LabelPadLength read and write the label directly, and TextCenter stretches the label across the
 * box to the right of the pad.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LANTEBEX
{ 
    class ButtonEx : PictureBox
    {
        
        public Label m_labText;
        bool m_TextCenter = false; 

        public ButtonEx()
        {
            this.BackColor = Color.Transparent;
            // AutoSize gives the box the size of its Image, and that is the width and height
            // TextCenter lays the label over.
            this.SizeMode = PictureBoxSizeMode.AutoSize;

            this.Resize += new EventHandler(this.ButtonEx_Resize);

            m_labText = new Label();
            m_labText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_labText.AutoSize = true;
            m_labText.Text = "Button"; 
            m_labText.Location = new Point(0, 5); 
            m_labText.Size = new System.Drawing.Size(130, 35); 
            m_labText.ForeColor = System.Drawing.Color.White;
            m_labText.Font = new Font("Tahoma", 9.75f, FontStyle.Regular);
            m_labText.BackColor = Color.Transparent; 
            this.Controls.Add(m_labText);
            // Each label event is raised again on the box, so handlers attached to the button also
            // fire while the pointer is over the label, which would otherwise take that input.
            m_labText.MouseEnter += new EventHandler(m_labText_MouseEnter);
            m_labText.MouseDown += new MouseEventHandler(m_labText_MouseDown);
            m_labText.MouseLeave += new EventHandler(m_labText_MouseLeave);
            m_labText.MouseUp += new MouseEventHandler(m_labText_MouseUp);
            m_labText.Click += new EventHandler(m_labText_Click); 

            // Overrides the X of the Location set above, which leaves the label at (28, 5).
            this.LabelPadLength = 28;
        }

        void m_labText_MouseEnter(object sender, EventArgs e)
        {
            this.OnMouseEnter(e);
        }

        void m_labText_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }
        void m_labText_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }
        void m_labText_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }
        void m_labText_Click(object sender, System.EventArgs e)
        {
            this.OnClick(e);
        }

        [System.ComponentModel.Browsable(true)]
        public override string Text
        {
            get { return this.m_labText.Text; }
            set { m_labText.Text = value; }
        }

        /// <summary>
        /// The setter swaps only the field: the new label is not added to Controls and gets none of
        /// the events wired in the constructor.
        /// </summary>
        [System.ComponentModel.ToolboxItem("Label")]
        public Label Label
        {
            get { return m_labText; }
            set { m_labText = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public Font FontL
        {
            get { return this.m_labText.Font; }
            set { m_labText.Font = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public int LabelPadLength
        {
            get { return m_labText.Left; }
            set { m_labText.Left = value; }
        }
        [System.ComponentModel.Browsable(true)]

        public bool TextCenter
        { 
            get
            {
                return m_TextCenter;
            }

            // The label is laid out once from the current size: a pad of 28 on a 130×40 box gives
            // a 102×40 label at x 28. Setting false or resizing later leaves that layout as it is.
            set
            {
                m_TextCenter = value;
                if (m_TextCenter)
                {
                    m_labText.AutoSize = false;
                    m_labText.Location = new System.Drawing.Point(this.LabelPadLength, 0);
                    m_labText.Size = new System.Drawing.Size(this.Width - this.LabelPadLength, this.Height);
                    m_labText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                }
            }
        }

        public void SetLablePos(int x, int y)
        {
            m_labText.Location = new Point(x, y);
        }
        private void ButtonEx_Resize(object sender, EventArgs e)
        { 
        }
    }
}
