/*
 * Drives the program's custom controls through their own protected handlers and checks the
 * results. The controls covered are the drag helper, the list scroller, the music info panel, the
 * video properties panel and the visualization control. Each test puts its control on the shared
 * form through Show, then invokes OnMouseDown, OnPaint, Tick and the like by reflection through
 * Ui.Call, so no real input is needed. Paint renders a control into a bitmap, and Has searches a
 * box of that bitmap for an exact colour. The drag test captures what is written to descriptor 2
 * during one press and looks for the expected calls in that text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DVDLib;
using LANTEBEX;
using Xunit;

namespace Tests
{
    public class ControlTests : IDisposable
    {
        /// <summary>
        /// Host for the controls a test shows; disposing it also disposes the controls added to it.
        /// </summary>
        readonly Form m_Form = new Form();

        public void Dispose()
        {
            m_Form.Dispose();
        }

        /// <summary>
        /// Shows the form and pumps messages, so the handles exist and pending layout is done
        /// before a test calls any handler; the control is returned for use as a local.
        /// </summary>
        T Show<T>(T control) where T : Control
        {
            m_Form.Controls.Add(control);
            m_Form.Show();
            Ui.Pump();
            return control;
        }

        /// <summary>
        /// A single-colour bitmap, so the colour of a pixel tells which image was drawn there; the
        /// caller owns it.
        /// </summary>
        static Bitmap Blank(int width, int height, Color shade)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(shade);
            }
            return bmp;
        }

        /// <summary>
        /// Calls OnPaint on a bitmap of the control's size, clipped to the client rectangle, so
        /// pixels can be read back without using the screen; the bitmap goes to the caller.
        /// </summary>
        static Bitmap Paint(Control control)
        {
            Bitmap bmp = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Ui.Call(control, "OnPaint", new PaintEventArgs(g, control.ClientRectangle));
            }
            return bmp;
        }

        /// <summary>
        /// libc descriptor calls, used to point standard error at a file for one press and then put
        /// it back.
        /// </summary>
        [DllImport("libc")]
        static extern int dup(int fd);
        [DllImport("libc")]
        static extern int dup2(int fd, int fd2);
        [DllImport("libc")]
        static extern int close(int fd);

        [Fact]
        public void PressingADragControlHandsItsFormToTheMoveLoop()
        {
            Panel panel = Show(new Panel());
            DragUI.SetDrag(panel);
            // A control on another form registered later must not take the earlier one's drag.
            Form other = new Form();
            other.Controls.Add(new Panel());
            DragUI.SetDrag(other.Controls[0]);
            string path = Path.GetTempFileName();
            // Keeps a copy of the current standard error; without it, later output would keep
            // going to the temporary file, which is deleted below.
            int saved = dup(2);
            using (FileStream file = new FileStream(path, FileMode.Create))
            {
                // The stream's handle is passed to dup2 as a descriptor, so writes to descriptor 2
                // now land in the file.
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
                Ui.Call(panel, "OnMouseDown", Ui.Left(3, 3));
                // Restored before the using block closes the file, so descriptor 2 is not left on
                // a closed file; the saved copy is then closed.
                dup2(saved, 2);
                close(saved);
            }
            string calls = File.ReadAllText(path);
            File.Delete(path);
            Assert.Contains("ReleaseCapture()", calls);
            // The expected call names m_Form's handle in lower-case hex, so the press moves the
            // panel's own form and not the form registered after it.
            Assert.Contains(string.Format("SendMessage(hwnd=0x{0:x}, wMsg=0x112, wParam=0xF012, lParam=0)", m_Form.Handle.ToInt64()), calls);
            other.Dispose();
        }

        [Fact]
        public void ScrollerWheelAndDragMoveTheHandleAndRaiseScrollEvent()
        {
            ListScroller scroller = Show(new ListScroller());
            scroller.Height = 150;
            // Both pictures come out 16 pixels shorter than the images given: 100 becomes 84 and
            // 40 becomes 24, and the width stays 15.
            scroller.init(Blank(15, 100, Color.Gray), Blank(15, 40, Color.White));
            Assert.Equal(new Size(15, 84), scroller.back.Size);
            Assert.Equal(new Size(15, 24), scroller.handle.Size);
            scroller.setHandlerSize(0.2);
            int events = 0;
            scroller.ScrollEvent += delegate { events++; };

            // A wheel delta of -120 moves the handle down 12 pixels, so getFrom reads 12 / 150 =
            // 0.08 and one event is raised.
            Ui.Call(scroller, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120));
            Assert.Equal(12.0 / 150, scroller.getFrom(), 6);
            Assert.Equal(1, events);

            // A press inside the handle grabs it; the timer then follows the pointer.
            Point start = scroller.PointToScreen(new Point(5, 20));
            Cursor.Position = start;
            Ui.Pump();
            // A handle of 0.2 of 150 spans 12 to 42, so the press at 20 grabs it.
            Ui.Call(scroller, "OnMouseDown", Ui.Left(5, 20));
            Cursor.Position = new Point(start.X, start.Y + 30);
            Ui.Pump();
            // With the pointer 30 pixels lower, one Tick moves the handle from 12 to 42, so
            // getFrom reads 42 / 150.
            Ui.Call(scroller, "Tick", null, EventArgs.Empty);
            Ui.Call(scroller, "OnMouseUp", Ui.Left(5, 50));
            Assert.Equal(42.0 / 150, scroller.getFrom(), 6);
            Assert.Equal(2, events);

            // After the release, a press below the handle steps it 20 pixels, not dragging it.
            Cursor.Position = scroller.PointToScreen(new Point(5, 120));
            Ui.Pump();
            // The handle now spans 42 to 72, so 120 is below it and one Tick steps it 20 pixels,
            // to 62.
            Ui.Call(scroller, "OnMouseDown", Ui.Left(5, 120));
            Ui.Call(scroller, "Tick", null, EventArgs.Empty);
            Ui.Call(scroller, "OnMouseUp", Ui.Left(5, 120));
            Assert.Equal(62.0 / 150, scroller.getFrom(), 6);

            scroller.setHandlerFrom(0.5);
            Assert.Equal(0.5, scroller.getFrom(), 6);
        }
        [Fact]
        public void ScrollerClampsItsHandleHidesWhenAllFitsAndCropsNothingTooSmall()
        {
            ListScroller scroller = Show(new ListScroller());
            scroller.Height = 150;
            scroller.setHandlerSize(0.2);
            int events = 0;
            scroller.ScrollEvent += delegate { events++; };
            // 1200 would move the handle above 0, so it stays at 0; -12000 would move it 1200
            // pixels down, and it is held at 0.8, which is 1 minus the handle size of 0.2.
            scroller.mousewheel(1200);
            Assert.Equal(0, scroller.getFrom());
            scroller.mousewheel(-12000);
            Assert.Equal(0.8, scroller.getFrom(), 6);

            // Set past the bottom, the handle is pulled back on the next paint, and listeners told.
            scroller.setHandlerFrom(0.95);
            events = 0;
            // The paint pulls 0.95 back to 0.8 and raises exactly one event.
            Paint(scroller).Dispose();
            Assert.Equal(0.8, scroller.getFrom(), 6);
            Assert.Equal(1, events);

            // A handle larger than the whole range means everything fits, so the paint hides the
            // bar.
            scroller.setHandlerSize(1.5);
            Paint(scroller).Dispose();
            Assert.False(scroller.Visible);
            // When the list outgrows the bar again, the bar shows again.
            scroller.setHandlerSize(0.5);
            // The setHandlerSize call alone shows the bar again; no paint is needed.
            Assert.True(scroller.Visible);

            // The size argument is 10 - 16, that is -6, and crop returns null for it rather than a
            // bitmap.
            Assert.Null(scroller.crop(Blank(15, 10, Color.Gray), 15, 10 - 16, 0, 8));
        }

        [Fact]
        public void MusicInfoPanelPaintsItsImagesAndTextsInTheirBoxes()
        {
            MusicInfoPanel panel = Show(new MusicInfoPanel());
            panel.Size = new Size(300, 100);
            // The rectangles are in background coordinates and the back rectangle starts at 10,10,
            // so every box lands 10 pixels up and left in the panel: the cover at 10 to 50, the
            // case at 40 to 60 and the title from 100,20.
            panel.backRect = new Rectangle(10, 10, 300, 100);
            panel.albumCoverRect = new Rectangle(20, 20, 40, 40);
            panel.albumCaseRect = new Rectangle(50, 50, 20, 20);
            panel.titleRect = new Rectangle(110, 30, 180, 16);
            panel.nowPlayingRect = new Rectangle(110, 10, 180, 14);
            panel.backImage = Blank(300, 100, Color.Black);
            panel.albumCoverImage = Blank(40, 40, Color.Red);
            panel.albumCaseImage = Blank(20, 20, Color.Lime);
            panel.titleText = "Title Title";
            panel.nowPlayingText = "Now playing";

            using (Bitmap bmp = Paint(panel))
            {
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(15, 15).ToArgb());
                // The case lies over the cover where they meet.
                Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(45, 45).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(5, 80).ToArgb());
                // Text is searched for in a box slightly larger than each shifted text rectangle,
                // because glyph pixels do not sit at fixed spots.
                Assert.True(Has(bmp, new Rectangle(100, 19, 190, 22), Color.White), "title");
                Assert.True(Has(bmp, new Rectangle(100, 0, 190, 17), Color.FromArgb(253, 232, 117)), "now playing");
                Assert.False(Has(bmp, new Rectangle(100, 45, 190, 55), Color.White), "below the title");
            }
        }

        /// <summary>
        /// Checks the box column by column for an exact ARGB match and stops at the first one
        /// found; an empty box gives false.
        /// </summary>
        static bool Has(Bitmap bmp, Rectangle box, Color color)
        {
            for (int x = box.Left; x < box.Right; x++)
            {
                for (int y = box.Top; y < box.Bottom; y++)
                {
                    if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A 372 x 124 panel laid out 10 pixels into its background image.
        /// </summary>
        VideoProperties Properties()
        {
            VideoProperties video = Show(new VideoProperties());
            video.Size = new Size(372, 124);
            // Each bar is shifted by 10 and so spans x 90 to 290 in the panel; a press at x gives
            // (x - 90) / 200.
            video.backRect = new Rectangle(10, 10, 372, 124);
            video.closeRect = new Rectangle(350, 16, 16, 16);
            video.brightnessBarRect = new Rectangle(100, 40, 200, 10);
            video.hueBarRect = new Rectangle(100, 60, 200, 10);
            video.saturationBarRect = new Rectangle(100, 80, 200, 10);
            video.contrastBarRect = new Rectangle(100, 100, 200, 10);
            return video;
        }

        [Fact]
        public void VideoPropertiesBarsFollowClickAndDragAndCloseHides()
        {
            VideoProperties video = Properties();
            // Each raised event appends its letter, so the string records both the order and the
            // count.
            string raised = "";
            video.BrightnessEvent += delegate { raised += "b"; };
            video.HueEvent += delegate { raised += "h"; };
            video.SaturationEvent += delegate { raised += "s"; };
            video.ContrastEvent += delegate { raised += "c"; };

            // 140,35 falls on the brightness bar, which spans panel y 30 to 40: (140 - 90) / 200 =
            // 0.25.
            Ui.Call(video, "OnMouseDown", Ui.Left(140, 35));
            Ui.Call(video, "OnMouseUp", Ui.Left(140, 35));
            Assert.Equal(0.25, video.brightnessProcentage, 6);
            // The press starts a drag on the saturation bar; the move to y 20 is off the bar but
            // still sets (240 - 90) / 200 = 0.75, and the move made after the release changes
            // nothing.
            Ui.Call(video, "OnMouseDown", Ui.Left(190, 75));
            Ui.Call(video, "OnMouseMove", Ui.Left(240, 20));
            Ui.Call(video, "OnMouseUp", Ui.Left(240, 20));
            Ui.Call(video, "OnMouseMove", Ui.Left(100, 75));
            Assert.Equal(0.75, video.saturationProcentage, 6);
            // Hue gives 20 / 200 = 0.1 and contrast gives 160 / 200 = 0.8; the record reads b, s
            // for the press, s for the drag, h and c, with no letter from any release.
            Ui.Call(video, "OnMouseDown", Ui.Left(110, 55));
            Ui.Call(video, "OnMouseDown", Ui.Left(250, 95));
            Ui.Call(video, "OnMouseUp", Ui.Left(250, 95));
            Assert.Equal(0.1, video.hueProcentage, 6);
            Assert.Equal(0.8, video.contrastProcentage, 6);
            Assert.Equal("bsshc", raised);

            // The close box spans 340 to 356 across and 6 to 22 down in the panel, and the hover
            // state follows the pointer in and out of it.
            Ui.Call(video, "OnMouseMove", Ui.Left(350, 10));
            Assert.Equal("HOVER", Ui.Field<object>(video, "closeButtonState").ToString());
            Ui.Call(video, "OnMouseMove", Ui.Left(300, 10));
            Assert.Equal("STANDARD", Ui.Field<object>(video, "closeButtonState").ToString());
            Ui.Call(video, "OnMouseDown", Ui.Left(350, 10));
            Assert.False(video.Visible);
        }

        [Fact]
        public void VideoPropertiesHitTestsAreStrictAndTheCloseBoxFollowsTheRightEdge()
        {
            VideoProperties video = Properties();
            // On the bar's left edge, or beside the bar vertically, a press changes nothing.
            Ui.Call(video, "OnMouseDown", Ui.Left(90, 35));
            Ui.Call(video, "OnMouseDown", Ui.Left(140, 45));
            Assert.Equal(0.5, video.brightnessProcentage);

            // The close box keeps its distance from the right edge of a wider panel.
            video.Width = 472;
            Ui.Call(video, "OnMouseDown", Ui.Left(350, 10));
            Assert.True(video.Visible);
            Ui.Call(video, "OnMouseDown", Ui.Left(450, 10));
            Assert.False(video.Visible);
        }

        [Fact]
        public void VisualizationRepaintsWhileStartedOnly()
        {
            VisualizationControl visual = Show(new VisualizationControl());
            int paints = 0;
            visual.Paint += delegate { paints++; };
            visual.start();
            DateTime end = DateTime.Now.AddSeconds(3);
            // Waits up to three seconds for at least three paints, with nothing in the test asking
            // for a repaint.
            while (paints < 3 && DateTime.Now < end)
            {
                Application.DoEvents();
            }
            Assert.True(paints >= 3, paints + " paints");
            visual.stop();
            // Paints already queued when stop ran are drained first, so the snapshot counts only
            // those.
            Ui.Pump();
            int stopped = paints;
            // After 200 ms and another pump, the count must not have changed.
            System.Threading.Thread.Sleep(200);
            Ui.Pump();
            Assert.Equal(stopped, paints);
        }
    }
}
