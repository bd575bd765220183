/*
 * Paints a now-playing panel: a background image stretched over the whole control, the album cover
 * with the case image on top of it, and five lines of text. Each line is drawn twice, first in
 * black and then in its own colour one pixel higher, which leaves a drop shadow. The public
 * rectangles share one outer coordinate space, and OnPaint turns them into panel coordinates by
 * subtracting backRect's position. Callers set the images, rectangles and strings and then
 * invalidate the panel, and a resize also triggers a full repaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace DVDLib
{
    public class MusicInfoPanel : UserControl
    {
        /// <summary>
        /// Staðsetningar og stærðir á hlutum og rammar utanum án þess að teikna.
        /// </summary>
        public Rectangle backRect;
        /// <summary>
        /// Each of these is placed relative to backRect, and only backRect's X and Y are used, as
        /// the origin. For example, titleRect at (120, 40) with backRect at (100, 30) is drawn at
        /// (20, 10) inside the panel.
        /// </summary>
        public Rectangle albumCaseRect;
        public Rectangle albumCoverRect;
        public Rectangle nowPlayingRect;
        public Rectangle titleRect;
        public Rectangle artistRect;
        public Rectangle albumRect;
        public Rectangle statsRect;

        /// <summary>
        /// Letur fyrir texta.
        /// </summary>
        public Font titleFont;
        public Font artistFont;
        public Font albumFont;
        public Font statsFont;
        public Font nowPlayingFont;

        /// <summary>
        /// Letur litir.
        /// </summary>
        public Brush nowPlayingBrush;
        public Brush titleBrush;
        public Brush artistBrush;
        public Brush albumBrush;
        public Brush statsBrush;
        public Brush shadowBrush;

        /// <summary>
        /// The 1x1 placeholders let OnPaint draw before any real image is assigned.
        /// </summary>
        public Image backImage = new Bitmap(1, 1);
        public Image albumCaseImage = new Bitmap(1, 1);
        public Image albumCoverImage = new Bitmap(1, 1);


        /// <summary>
        /// Strengir fyrir sýningu á texta.
        /// </summary>
        public string nowPlayingText;
        public string titleText;
        public string artistText;
        public string albumText;
        public string statsText;

        private System.ComponentModel.IContainer components = null;

        public MusicInfoPanel()
        {
            InitializeComponent();
            titleFont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            // artistFont and albumFont point to the same Font object, so disposing it through one
            // field disposes the font the other field draws with.
            artistFont = albumFont = new Font("Arial", 11, FontStyle.Bold, GraphicsUnit.Pixel);
            
            statsFont = new Font("Arial", 11, FontStyle.Bold, GraphicsUnit.Pixel);
            nowPlayingFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

            nowPlayingBrush = new SolidBrush(Color.FromArgb(253, 232, 117));
            titleBrush = new SolidBrush(Color.FromArgb(255,255,255));
            // All three fields share one SolidBrush, so one colour serves artist, album and stats
            // text.
            artistBrush = albumBrush = statsBrush = new SolidBrush(Color.FromArgb(137, 143, 162));
            shadowBrush = new SolidBrush(Color.FromArgb(0,0,0));
            // With Opaque set, the background is not erased before painting, so OnPaint has to
            // cover the whole client area itself.
            SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Opaque, true);
        }
        /*
         * Teiknun MusicInfoPanel.
         */
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // The background is stretched over the full control, one pixel wider than Width, so no
            // earlier frame shows through the unerased surface.
            e.Graphics.DrawImage(backImage, 0, 0, Width + 1, Height);
            
            // The cover is drawn before the case, so the case image lies on top of it.
            e.Graphics.DrawImage(albumCoverImage, albumCoverRect.X - backRect.X, albumCoverRect.Y - backRect.Y, albumCoverRect.Width, albumCoverRect.Height );
            e.Graphics.DrawImage(albumCaseImage, albumCaseRect.X - backRect.X, albumCaseRect.Y - backRect.Y, albumCaseRect.Width, albumCaseRect.Height);

            StringFormat  format = new StringFormat();
            // Text that does not fit its rectangle is cut off and ends with an ellipsis instead of
            // spilling over.
            format.Trimming = StringTrimming.EllipsisCharacter;

            /* þarf að gera grein fyrir sýningarbil fyrir ofan því að texti mun vera skurðaður.
             * Prófunarniðurstöður hafa bent mér til að nafn listamanns og nafn albúms verði skornir.
             */
            Rectangle textRect = new Rectangle(nowPlayingRect.X - backRect.X, nowPlayingRect.Y - backRect.Y, Width - nowPlayingRect.X + backRect.X, nowPlayingRect.Height + 3);
            // The width runs from the text's left edge to the panel's right edge. With Width 300,
            // nowPlayingRect.X 120 and backRect.X 100, the text starts at 20 and is 280 wide.
            Rectangle textRect2 = new Rectangle(nowPlayingRect.X - backRect.X, nowPlayingRect.Y - backRect.Y - 1, Width - nowPlayingRect.X + backRect.X, nowPlayingRect.Height + 3);
            e.Graphics.DrawString(nowPlayingText, nowPlayingFont, shadowBrush, textRect, format);
            e.Graphics.DrawString(nowPlayingText, nowPlayingFont, nowPlayingBrush, textRect2, format);

            // The title rectangle gets 6 extra pixels of height, more than the other lines,
            // because it uses the largest font.
            textRect = new Rectangle(titleRect.X - backRect.X, titleRect.Y - backRect.Y, Width - titleRect.X + backRect.X, titleRect.Height + 6);
            textRect2 = new Rectangle(titleRect.X - backRect.X, titleRect.Y - backRect.Y - 1, Width - titleRect.X + backRect.X, titleRect.Height + 6);
            e.Graphics.DrawString(titleText, titleFont, shadowBrush, textRect, format);
            e.Graphics.DrawString(titleText, titleFont, titleBrush, textRect2, format);

            textRect = new Rectangle(artistRect.X - backRect.X, artistRect.Y - backRect.Y, Width - artistRect.X + backRect.X, artistRect.Height + 5);
            textRect2 = new Rectangle(artistRect.X - backRect.X, artistRect.Y - backRect.Y - 1, Width - artistRect.X + backRect.X, artistRect.Height + 5);
            e.Graphics.DrawString(artistText, artistFont, shadowBrush, textRect, format);
            e.Graphics.DrawString(artistText, artistFont, artistBrush, textRect2, format);


            textRect = new Rectangle(statsRect.X - backRect.X, statsRect.Y - backRect.Y, Width - statsRect.X + backRect.X, statsRect.Height + 3);
            textRect2 = new Rectangle(statsRect.X - backRect.X, statsRect.Y - backRect.Y - 1, Width - statsRect.X + backRect.X, statsRect.Height + 3);
            e.Graphics.DrawString(statsText, statsFont, shadowBrush, textRect, format);
            e.Graphics.DrawString(statsText, statsFont, statsBrush, textRect2, format);


            textRect = new Rectangle(albumRect.X - backRect.X, albumRect.Y - backRect.Y, Width - albumRect.X + backRect.X, albumRect.Height + 3);
            textRect2 = new Rectangle(albumRect.X - backRect.X, albumRect.Y - backRect.Y - 1, Width - albumRect.X + backRect.X, albumRect.Height + 3);
            e.Graphics.DrawString(albumText, albumFont, shadowBrush, textRect, format);
            e.Graphics.DrawString(albumText, albumFont, albumBrush, textRect2, format);
            // A new StringFormat is created on every paint and released here, once all ten strings
            // are drawn.
            format.Dispose();
        }


        private void resize(object e, EventArgs n)
        {
            // Repaints after any size change so the background is stretched to the new size and
            // the text widths follow the new Width.
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Resize += new System.EventHandler(this.resize);
            this.ResumeLayout(false);
        }
    }
}
