/*
 * Plays the file named by the first argument with the engine, prints events, audio settings and
 * log messages to the console, then shows a form that lays out the four DVDLib controls and prints
 * what they raise. The engine objects are created in a fixed order: instance, then player, then
 * the log and the player's event manager, which both hang off those handles. One static exception
 * struct is passed to every direct interop call, and the log is read only after Stop. The form is
 * built with blank images and runs until closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DVDLib;
using VideoLan;

namespace VideoLanExample
{
    /// <summary>
    /// A short tour of the library: plays a media file through VlcMediaPlayer and prints its
    /// events, its audio settings and the engine's log, then opens a form with the four DVDLib
    /// controls, printing their events.
    /// </summary>
    static class Example
    {
        /// <summary>
        /// Passed by ref to each direct interop call in Main and checked right after it.
        /// </summary>
        private static libvlc_exception_t ex;

        /// <summary>
        /// Kept in a field, so the delegate lives while the engine may call it.
        /// </summary>
        private static readonly VlcCallback m_Callback = PrintEvent;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the thread that calls
        /// Application.Run.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            VlcInstance vlc = new VlcInstance(new string[0]);
            VlcMediaPlayer player = new VlcMediaPlayer(vlc);
            // Opened before playback so the log collects the messages produced while the file
            // plays; they are read back at the loop below.
            VlcLog log = new VlcLog(InteropMethods.libvlc_log_open(vlc.p_instance, ref ex));
            ex.CheckException();
            // The event manager belongs to the player handle, so it can only be taken once the
            // player exists.
            VlcEventManager events = new VlcEventManager(InteropMethods.libvlc_media_player_event_manager(player.p_media_player, ref ex));
            ex.CheckException();
            // All four types share one callback; PrintEvent tells them apart by Args.type.
            foreach (VlcEventType type in new[] { VlcEventType.MediaStateChanged, VlcEventType.MediaPlayerTimeChanged,
                VlcEventType.MediaPlayerSeekableChanged, VlcEventType.MediaPlayerPausableChanged })
            {
                // The IntPtr.Zero given here comes back as UserData in PrintEvent.
                events.AttachEvent(type, m_Callback, IntPtr.Zero);
            }

            // With no argument, args[0] throws IndexOutOfRangeException before any playback
            // starts.
            player.Open(args[0]);
            player.Play();
            // Play, Pause, a seek to 1000 ms (one second in), then Play again: the second Play
            // resumes from the new time.
            player.Pause();
            player.Time = 1000;
            player.Play();

            // The audio object is made from the player, after Play, so it works on a player that
            // has media.
            VlcAudio audio = new VlcAudio(player);
            audio.Volume = 80;
            // Toggling after Volume = 80 flips the mute state without changing the stored volume
            // read back below.
            audio.ToggleMute();
            audio.Channel = 2;
            Console.WriteLine("audio: volume {0}, mute {1}, channel {2}, track {3} of {4}",
                audio.Volume, audio.Mute, audio.Channel, audio.Track, audio.TrackCount);
            // Stopped before the log is read so no more messages are added while it is enumerated.
            player.Stop();

            foreach (VlcLogMessage message in log)
            {
                Console.WriteLine("log: {0}", message.msg.psz_message);
            }
            // The log is closed only after it has been enumerated.
            log.Dispose();

            // The title is the file name alone, so "/media/clip.flv" is shown as "clip".
            // Application.Run blocks until the form closes.
            Application.Run(ControlsForm(System.IO.Path.GetFileNameWithoutExtension(args[0])));
        }

        /// <summary>
        /// Matches the VlcCallback signature so the engine can call it. Each case reads the union
        /// payload through the event-args class for that type, since only that member is
        /// meaningful.
        /// </summary>
        private static void PrintEvent(ref VlcCallbackArgs Args, IntPtr UserData)
        {
            switch (Args.type)
            {
                case VlcEventType.MediaStateChanged:
                    Console.WriteLine("event: state {0}", new StateChangedEventArgs(Args, UserData).NewState);
                    break;
                case VlcEventType.MediaPlayerTimeChanged:
                    Console.WriteLine("event: time {0} ms", new TimeChangedEventArgs(Args, UserData).Time);
                    break;
                case VlcEventType.MediaPlayerSeekableChanged:
                    Console.WriteLine("event: seekable {0}", new SeekableChangedEventArgs(Args, UserData).IsSeekable);
                    break;
                // Only four types were attached, so anything else here is
                // MediaPlayerPausableChanged.
                default:
                    Console.WriteLine("event: pausable {0}", new PausableChangedEventArgs(Args, UserData).IsSeekable);
                    break;
            }
        }

        /// <summary>
        /// The four controls laid out on one form, with blank placeholder images.
        /// </summary>
        private static Form ControlsForm(string title)
        {
            Form form = new Form();
            form.Text = "DVDLib controls";
            // 600 x 280 holds everything: the panel spans x 40 to 440, the properties box y 140 to
            // 264, and the visualisation x 430 to 590.
            form.ClientSize = new Size(600, 280);
            form.BackColor = Color.FromArgb(40, 44, 56);

            ListScroller scroller = new ListScroller();
            scroller.Location = new Point(10, 10);
            // A 15 x 100 track image and a 15 x 40 handle image, both blank shades.
            scroller.init(Blank(15, 100, Color.FromArgb(70, 74, 90)), Blank(15, 40, Color.FromArgb(150, 156, 180)));
            scroller.setHandlerSize(0.3);
            // getFrom is printed with two decimals at each scroll.
            scroller.ScrollEvent += delegate { Console.WriteLine("scroller: from {0:0.00}", scroller.getFrom()); };

            MusicInfoPanel music = new MusicInfoPanel();
            music.SetBounds(40, 10, 400, 110);
            // Every rectangle is in the panel's own coordinates; backRect covers the whole 400 x
            // 110 panel.
            music.backRect = new Rectangle(0, 0, 400, 110);
            music.albumCoverRect = new Rectangle(12, 12, 80, 80);
            // The 88 x 88 case at (8, 8) leaves a 4 pixel margin around the 80 x 80 cover at (12,
            // 12), since 12 - 8 = 4 and 96 - 92 = 4.
            music.albumCaseRect = new Rectangle(8, 8, 88, 88);
            // The text rows stack at x 110, to the right of the case's edge at 96, from y 10 down
            // to y 99.
            music.nowPlayingRect = new Rectangle(110, 10, 280, 14);
            music.titleRect = new Rectangle(110, 28, 280, 16);
            music.artistRect = new Rectangle(110, 50, 280, 13);
            music.albumRect = new Rectangle(110, 66, 280, 13);
            music.statsRect = new Rectangle(110, 86, 280, 13);
            music.backImage = Blank(400, 110, Color.FromArgb(24, 26, 34));
            music.albumCoverImage = Blank(80, 80, Color.FromArgb(120, 60, 60));
            // An alpha of 60 makes the case image a translucent white over the cover.
            music.albumCaseImage = Blank(88, 88, Color.FromArgb(60, 255, 255, 255));
            music.nowPlayingText = "Now playing";
            music.titleText = title;
            music.artistText = "Artist";
            music.albumText = "Album";
            music.statsText = "00:00:03";

            VideoProperties video = new VideoProperties();
            video.Location = new Point(40, 140);
            // Like the panel, the box's rectangles are relative to the control, with backRect
            // covering all of it.
            video.backRect = new Rectangle(0, 0, 372, 124);
            video.backImage = Blank(372, 124, Color.FromArgb(24, 26, 34));
            video.titleTextRect = new Rectangle(30, 6, 200, 14);
            video.closeRect = new Rectangle(350, 6, 16, 16);
            video.closeImage = Blank(16, 16, Color.FromArgb(120, 60, 60));
            // The hovered close image is drawn in the same rectangle as the normal one.
            video.closeHRect = video.closeRect;
            video.closeHImage = Blank(16, 16, Color.FromArgb(200, 90, 90));
            // The labels are 80 wide from x 10, so each bar starts at x 90, right where its label
            // ends.
            video.brightnessTextRect = new Rectangle(10, 28, 80, 14);
            video.hueTextRect = new Rectangle(10, 50, 80, 14);
            video.saturationTextRect = new Rectangle(10, 72, 80, 14);
            video.contrastTextRect = new Rectangle(10, 94, 80, 14);
            video.brightnessBarRect = new Rectangle(90, 30, 200, 10);
            video.hueBarRect = new Rectangle(90, 52, 200, 10);
            video.saturationBarRect = new Rectangle(90, 74, 200, 10);
            video.contrastBarRect = new Rectangle(90, 96, 200, 10);
            // Brightness and contrast use a handle rectangle the size of the bar and a full-size
            // fill image.
            video.brightnessHandleRect = video.brightnessBarRect;
            video.contrastHandleRect = video.contrastBarRect;
            // The 16-high hue handle starts 3 pixels above its 10-high bar (49 against 52), so
            // both are centred on y 57; saturation does the same at 71 against 74.
            video.hueHandleRect = new Rectangle(0, 49, 8, 16);
            video.saturationHandleRect = new Rectangle(0, 71, 8, 16);
            Image bar = Blank(200, 10, Color.FromArgb(70, 74, 90));
            Image fill = Blank(200, 10, Color.FromArgb(150, 156, 180));
            // One bitmap is shared by all four bars.
            video.brightnessBarImage = video.hueBarImage = video.saturationBarImage = video.contrastBarImage = bar;
            video.brightnessHandleImage = video.contrastHandleImage = fill;
            video.hueHandleImage = video.saturationHandleImage = Blank(8, 16, Color.FromArgb(150, 156, 180));
            // Each handler prints the matching percentage value with two decimals.
            video.BrightnessEvent += delegate { Console.WriteLine("video: brightness {0:0.00}", video.brightnessProcentage); };
            video.HueEvent += delegate { Console.WriteLine("video: hue {0:0.00}", video.hueProcentage); };
            video.SaturationEvent += delegate { Console.WriteLine("video: saturation {0:0.00}", video.saturationProcentage); };
            video.ContrastEvent += delegate { Console.WriteLine("video: contrast {0:0.00}", video.contrastProcentage); };

            // The surface paints nothing itself: this handler draws a sweep at each repaint, and a
            // click stops or starts the repaint timer.
            VisualizationControl visual = new VisualizationControl();
            visual.SetBounds(430, 140, 160, 124);
            // Both locals are captured by the handlers below and keep their values between calls.
            int frame = 0;
            bool running = true;
            visual.Paint += delegate(object sender, PaintEventArgs e)
            {
                e.Graphics.Clear(Color.Black);
                // The 4 pixel sweep moves one pixel per repaint and wraps at the width: on a
                // 160-wide surface, frame 163 is drawn at x 3.
                e.Graphics.FillRectangle(Brushes.SeaGreen, frame++ % visual.Width, 0, 4, visual.Height);
            };
            visual.Click += delegate
            {
                // The flag mirrors the timer, which starts running at the call below.
                running = !running;
                if (running)
                {
                    visual.start();
                }
                else
                {
                    visual.stop();
                }
                Console.WriteLine("visualisation: {0}", running ? "started" : "stopped");
            };
            visual.start();

            // The controls are added only after all their images and rectangles are set.
            form.Controls.AddRange(new Control[] { scroller, music, video, visual });
            return form;
        }

        /// <summary>
        /// Fills a new bitmap with one colour. The default 32-bit ARGB format keeps translucent
        /// shades translucent, and the caller owns the returned bitmap.
        /// </summary>
        private static Image Blank(int width, int height, Color shade)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // The Graphics is disposed on leaving the block; the bitmap stays alive.
                g.Clear(shade);
            }
            return bmp;
        }
    }
}
