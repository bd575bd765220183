using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace DVDLib
{
    public class ListScroller : UserControl
    {
        /// <summary>
        /// The background image after init; only its middle strip, stretched between the two
        /// 8-pixel caps. Until init runs, this and the other images are 1x1 bitmaps, so painting
        /// never meets a null image.
        /// </summary>
        public Image     back = new Bitmap(1,1);
 
        Image     topI      = new Bitmap(1, 1);
        Image     bottomI   = new Bitmap(1, 1);

        public Image     handle = new Bitmap(1, 1);
        Image     topII     = new Bitmap(1, 1);
        Image     bottomII  = new Bitmap(1, 1);

        /// <summary>
        /// Ósýnileg rönd fyrir neðan skrunlistann.
        /// Ætlað til þess að ekki þurfi að fara alla leið niður til þess að ná efsta hlut á lista.
        /// </summary>
        const int invisible = 5;

        /// <summary>
        /// Byrjun höndlunar þegar músarhnappurinn var
        /// niðri mest.
        /// </summary>
        int offset = 0;

        /// <summary>
        /// Breyta sem segir hvort verið sé að draga eða ekki.
        /// </summary>
        bool dragging = false;

        /// <summary>
        /// Breyta til þess að auðvelda aðgang að gildi
        /// skrunlistans.
        /// </summary>
        int handlerFrom = 0;

        /// <summary>
        /// Breyta til þess að auðvelda aðgang að 
        /// hlutfalli höndlarans af skrunlistanum.
        /// </summary>
        double handlerSize;

        /// <summary>
        /// Breyta fyrir mismun frá upphafi höndlarans og
        /// þar til mús var upphaflega sett niður.
        /// </summary>
        int fmmH = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        #region event
        public delegate void ScrollEventDelegate(object sender, EventArgs e);
        /// <summary>
        /// Delegatinn sem ætlunin er að tileinka sér.
        /// </summary>
        public event ScrollEventDelegate ScrollEvent;
        #endregion
        public ListScroller()
        {
            InitializeComponent();
            MouseWheel += new MouseEventHandler(wheel);
        }

        /// <summary>
        /// Cuts each image into an 8-pixel top cap, an 8-pixel bottom cap and the strip between
        /// them. For example, a 15x100 back gives caps from y 0 and y 92 and a 15x84 strip from y
        /// 8. An image under 16 pixels high gives crop a height of zero or less, and that part
        /// becomes null.
        /// </summary>
        public void init(Image back, Image handle)
        {
            topI    = crop(back, back.Width, 8, 0, 0);
            bottomI = crop(back, back.Width, 8, 0, back.Height - 8);
            this.back = crop(back, back.Width, back.Height - 16, 0, 8);
            topII   = crop(handle, handle.Width, 8, 0, 0);
            bottomII  = crop(handle, handle.Width, 8, 0, handle.Height - 8);
            this.handle = crop(handle, handle.Width, handle.Height - 16, 0, 8);
        }
        /*
         * Fall til þess að búa til trigger fyrir skrun með músarhjóli.
         */
        void wheel(object e, MouseEventArgs n)
        {
            mousewheel(n.Delta);
        }
        /// <summary>
        /// Moves the handle by a tenth of the wheel delta: one standard notch of 120 moves it 12
        /// pixels, and a negative delta moves it down.
        /// </summary>
        public void mousewheel(int delta)
        {
            handlerFrom += -delta / 10;
            // Keeps the handle inside the bar. With Height 150 and handlerSize 0.2, handlerFrom
            // stays between 0 and 120.
            if (handlerFrom < 0)
            {
                handlerFrom = 0;
            }
            else if (handlerFrom > Height - (int)(handlerSize * Height))
            {
                handlerFrom = Height - (int)(handlerSize * Height);
            }
            sendScrollEvent();
            Invalidate();
        }
        void sendScrollEvent()
        {
            /*
             * Ef einhverjir hlustendur eru fyrir hendi þá er
             * almennum sendingum haldið áfram.
             */
            ScrollEventDelegate temp = ScrollEvent;
            // The local copy keeps a listener that unsubscribes between the check and the call
            // from leaving a null to invoke.
            if (temp != null)
            {
                temp(this, new EventArgs());
            }
        }
        #region PaintStart
        /// <summary>
        /// Fall sem tekur inn mynd og klippir hana til einvedna.
        /// </summary>
        /// <param name="image">mynd til þess að klippa til</param>
        /// <param name="width">nýtt breidd myndar</param>
        /// <param name="height">ný hæð myndar</param>
        /// <param name="x">nýr x</param>
        /// <param name="y">nýr y</param>
        /// <returns>myndin sem var verið að klippa til</returns>
        public Image crop(Image image, int width, int height, int x, int y)
        {
            // Any failure, such as a size of zero or less, returns null instead of throwing.
            try
            {
                Bitmap bmp2 = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                Graphics g = Graphics.FromImage(bmp2);
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                g.DrawImage(image, new Rectangle(0, 0, width, height), x, y, width, height, GraphicsUnit.Pixel);
                g.Dispose();
                return bmp2;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /*
         * Meginfall til þess að teikna.
         */
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            // A handle of the whole bar or more means everything fits, so the bar hides itself.
            if (handlerSize >= 1)
            {
                handlerSize = 1;
                Hide();
            }
            // Height may have changed since handlerFrom was set, so it is clamped again before
            // drawing. A pull back from the bottom changes getFrom, so listeners are told.
            if (handlerFrom < 0)
            {
                handlerFrom = 0;
            }
            else if (handlerFrom > Height - (int)(handlerSize * Height))
            {
                handlerFrom = Height - (int)(handlerSize * Height);
                sendScrollEvent();
            }
            Graphics  g = e.Graphics;
            //bakgrunnur til þess að setja höndlarann ofaná.
            g.DrawImage(topI, 0, invisible);
            // The strip starts at 13, which is 8 for the cap plus invisible, and is 26 shorter
            // than the control: both caps and both margins.
            g.DrawImage(back, new Rectangle(0, 13, Width - 2, Height - 26));
            g.DrawImage(bottomI, 0, Height - 8 - invisible);

            //hæðin á höndlaranum
            int localHeight = (int)(handlerSize * Height);
            g.DrawImage(handle, new Rectangle(0, handlerFrom + 8 + invisible, Width - 2, (int)(localHeight * 1.01 - 26)));
            //höndlarinn
            g.DrawImage(topII, 0, handlerFrom + invisible);
            g.DrawImage(bottomII, 0, handlerFrom + localHeight - 8 - invisible);
        }
        #endregion

        /// <summary>
        /// Tekur inn stærð höndlarans og teiknar aftur.
        /// </summary>
        /// <param name="procent">.10 er 10% osfv</param>
        public void setHandlerSize(double procent)
        {
            handlerSize = procent;
            // A bar that hid itself because everything fitted shows again once it no longer does.
            if (handlerSize < 1)
            {
                Show();
            }
            Invalidate();
        }
        /// <summary>
        /// Hefur nær enga þýðingu.
        /// </summary>
        private void scrollerMouseClick(object e, MouseEventArgs n)
        {
        }
        /// <summary>
        /// Höndlar músarhnappI niðri.
        /// </summary>
        private void scrollerMouseDown(object e, MouseEventArgs n)
        {
            // fmmH turns the screen Y of Control.MousePosition into a client Y, so the timer can
            // follow the mouse after it leaves the control.
            fmmH = n.Y - Control.MousePosition.Y;
            // Only a press strictly inside the handle starts a drag, and offset keeps the point
            // where it was grabbed. A press elsewhere still starts the timer, which steps the
            // handle.
            if (n.Y > handlerFrom && n.Y < handlerFrom + (int)(handlerSize * Height))
            {
                dragging = true;
                offset = n.Y - handlerFrom;
            }
            timer1.Start();
        }
        /// <summary>
        /// Staðsetning höndlarans uppfærist og þegar hann fer að nálgast músarstöðuna
        /// byrjar að slá niður.
        /// Ef músin er hinsvegar ekki neðan við höndlarann á meðan er haldið inni þá er niðurslátturinn ekki byrjaður.
        /// Höndlarinn færist uppávið ef músin er ofan við höndlarann.
        /// </summary>
        private void Tick(object e, EventArgs n)
        {
            // Listeners are told and the bar is redrawn only when a tick actually moved the
            // handle.
            int tempHandlerFrom = handlerFrom;
            int mouseY = Control.MousePosition.Y + fmmH;
            int bottomHandler = handlerFrom + (int)(handlerSize * Height);
            if (dragging == false)
            {
                //höfum þetta svona minni pirringur fyrir skrunlistann þegar hann
                //er nálægt músinni þegar músin er niðri
                if (mouseY < bottomHandler)
                {
                    // Steps the bottom edge towards the mouse by at most 20 pixels a tick, so it
                    // stops at the mouse instead of overshooting.
                    if (mouseY - bottomHandler > -20)
                    {
                        handlerFrom += mouseY - bottomHandler;
                    }
                    else
                    {
                        handlerFrom -= 20;
                    }
                    if (handlerFrom < 0)
                    {
                        handlerFrom = 0;
                    }
                    if (tempHandlerFrom != handlerFrom)
                    {
                        sendScrollEvent();
                        Invalidate();
                    }
                }
                else if (mouseY > bottomHandler)
                {
                    if (mouseY - bottomHandler < 20)
                    {
                        handlerFrom += mouseY - bottomHandler;
                    }
                    else
                    {
                        handlerFrom += 20;
                    }
                    if (handlerFrom > Height - (int)(handlerSize * Height))
                    {
                        handlerFrom = Height - (int)(handlerSize * Height);
                    }
                    if (tempHandlerFrom != handlerFrom)
                    {
                        sendScrollEvent();
                        Invalidate();
                    }
                }
            }
            else
            {
                // While dragging, the top follows the mouse less the grab offset, clamped to the
                // bar.
                handlerFrom = -this.offset + mouseY;
                if (handlerFrom < 0)
                {
                    handlerFrom = 0;
                }
                else if (handlerFrom > Height - (int)(handlerSize * Height))
                {
                    handlerFrom = Height - (int)(handlerSize * Height);
                }
                if (tempHandlerFrom != handlerFrom)
                {
                    sendScrollEvent(); 
                    Invalidate();
                }
            }
            
        }
        /// <summary>
        /// Skilar hvað hlutfall skrunlistinn er frá.
        /// </summary>
        public double getFrom()
        {
            // A fraction of the height: handlerFrom 30 on a 150-pixel bar gives 0.2. Being a
            // double division, a zero height gives NaN or infinity, not an exception.
            return (double)handlerFrom / (double)Height;
        }
        /// <summary>
        /// Hætti að færa höndlarann upp á við eða niður
        /// </summary>
        private void scrollerMouseUp(object e, MouseEventArgs n)
        {
            timer1.Stop();
            dragging = false;
        }
        /// <summary>
        /// Setur höndlarann þar sem óskað er.
        /// </summary>
        public void setHandlerFrom(double pf)
        {
            // Truncates, so 0.2 on a 150-pixel bar gives 30. It does not clamp or redraw; the next
            // paint clamps.
            handlerFrom = (int)(pf * Height);
        }

        protected override void Dispose(bool disposing)
        {
            // timer1 was created in components, so it is disposed with them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.timer1.Tick += new System.EventHandler(this.Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Size = new System.Drawing.Size(15, 150);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scrollerMouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.scrollerMouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scrollerMouseUp);
            this.ResumeLayout(false);
        }
    }
}
