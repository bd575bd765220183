/*
 * Runs PlayMediaForm on the three-second 320 x 240 sample and checks the window, the play and stop
 * buttons, the progress bar and the engine underneath. Each test gets a form already opened on the
 * sample and shown, and reads its private controls and the player inside flvPlayer1 through
 * Ui.Field. Clicks and timer ticks are made by calling the handlers directly, so each test decides
 * when a second of progress passes. Images are told apart by the colour of their first pixel. The
 * last tests check the media info reader, the time formatter and ButtonEx on their own.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LANTEBEX;
using VideoLan;
using Xunit;
using Resources = LANTEBEX.Properties.Resources;

namespace Tests
{
    public class PlayerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with a fresh form on
        /// the sample.
        /// </summary>
        readonly PlayMediaForm m_Form = new PlayMediaForm(TestData.Sample);

        public PlayerTests()
        {
            m_Form.Show();
            Ui.Pump();
        }

        public void Dispose()
        {
            m_Form.Dispose();
        }

        ColorSlider Bar { get { return Ui.Field<ColorSlider>(m_Form, "trkMediaTracker"); } }
        Label TimeLabel { get { return Ui.Field<Label>(m_Form, "labTime"); } }
        ButtonPlay PlayButton { get { return Ui.Field<ButtonPlay>(m_Form, "ptbPlay"); } }
        PictureBox StopButton { get { return Ui.Field<PictureBox>(m_Form, "ptbStop"); } }
        /// <summary>
        /// The engine that the form plays through, so states and times are checked at their source.
        /// </summary>
        VlcMediaPlayer Engine { get { return Ui.Field<VlcMediaPlayer>(m_Form.flvPlayer1, "m_Player"); } }

        void ClickPlay()
        {
            Ui.Call(PlayButton, "OnClick", EventArgs.Empty);
        }

        void Tick()
        {
            // Runs the progress timer's handler once; in the tests below, each call advances the
            // bar by one second.
            Ui.Call(m_Form, "tmrProgress_Tick", null, EventArgs.Empty);
        }

        [Fact]
        public void OpeningSizesTheWindowToTheVideoAndShowsTheDuration()
        {
            // The window is the video size plus a frame of 6 x 104, so 320 x 240 gives 326 x 344.
            Assert.Equal(new Size(320 + 6, 240 + 104), m_Form.Size);
            Assert.Equal("Duration: 00:00:00 / 00:00:03", TimeLabel.Text);
            // The bar counts whole seconds, so the three-second sample gives a maximum of 3.
            Assert.Equal(3, Bar.Maximum);
            Assert.Equal("Media Player", m_Form.Text);
        }

        [Fact]
        public void PlayStartsTheEngineAndShowsThePauseImage()
        {
            ClickPlay();
            Assert.Equal(VlcState.Playing, Engine.State);
            // While playing, the caption shows the file name without its folder or extension.
            Assert.Equal("sample", m_Form.Text);
            Assert.Equal(Ui.Shade(Resources.pause1), Ui.Shade(PlayButton.Image));
            Assert.True(StopButton.Enabled);
            Assert.True(Bar.Enabled);
        }

        [Fact]
        public void PauseAndResumeWithTheSameButton()
        {
            ClickPlay();
            // A second click on the same button pauses; a third resumes within half a second of
            // the start.
            ClickPlay();
            Assert.Equal(VlcState.Paused, Engine.State);
            Assert.Equal(PlayMediaState.Pause, PlayButton.PlayMediaState);
            Assert.Equal(Ui.Shade(Resources.playvideo1), Ui.Shade(PlayButton.Image));
            ClickPlay();
            Assert.Equal(VlcState.Playing, Engine.State);
            Assert.InRange(Engine.Time, 0, 500);
        }

        [Fact]
        public void ResumingAfterTheBarMovedWhilePausedSeeksThere()
        {
            ClickPlay();
            ClickPlay();
            // A bar moved while paused is used on resume: 2 on the bar puts the engine at 2000 to
            // 2500 ms.
            Bar.Value = 2;
            ClickPlay();
            Assert.Equal(VlcState.Playing, Engine.State);
            Assert.InRange(Engine.Time, 2000, 2500);
        }

        [Fact]
        public void StopHidesAndStopsThePlayerAndResetsTheWindow()
        {
            ClickPlay();
            // One tick first, so that the stop is seen to reset a bar and a label that have
            // actually moved.
            Tick();
            Ui.Call(StopButton, "OnClick", EventArgs.Empty);
            Assert.Equal(VlcState.Stopped, Engine.State);
            Assert.False(m_Form.flvPlayer1.Visible);
            Assert.Equal("Media Player", m_Form.Text);
            Assert.False(Bar.Enabled);
            Assert.Equal(0, Bar.Value);
            Assert.Equal("Duration: 00:00:00 / 00:00:03", TimeLabel.Text);
            Assert.False(StopButton.Enabled);
            Assert.Equal(Ui.Shade(Resources.playvideo1), Ui.Shade(PlayButton.Image));
        }

        [Fact]
        public void DraggingTheBarWhilePlayingSeeksOnRelease()
        {
            ClickPlay();
            // The x that SetValueAt turns into 2. For example, a 300-wide bar with an 8-pixel
            // thumb has a 292 track, so x = 4 + 194 = 198, and (198 - 4) * 3 / 292 rounds to 2.
            int x = Bar.ThumbSize / 2 + (Bar.Width - Bar.ThumbSize) * 2 / 3;
            Ui.Call(Bar, "OnMouseDown", Ui.Left(x, 5));
            Ui.Call(Bar, "OnMouseMove", Ui.Left(x, 5));
            // During the drag the label follows the thumb while the engine stays put; only the
            // release seeks, to 2000 ms.
            Assert.Equal("Duration: 00:00:02 / 00:00:03", TimeLabel.Text);
            Assert.InRange(Engine.Time, 0, 500);
            Ui.Call(Bar, "OnMouseUp", Ui.Left(x, 5));
            Assert.Equal(2, Bar.Value);
            Assert.InRange(Engine.Time, 2000, 2500);
        }

        [Fact]
        public void EachSecondAdvancesTheBarAndPlaybackStopsAtTheEnd()
        {
            ClickPlay();
            Tick();
            Assert.Equal(1, Bar.Value);
            Assert.Equal("Duration: 00:00:01 / 00:00:03", TimeLabel.Text);
            // The third tick reaches the end of the sample, where playback stops and the bar and
            // caption are reset.
            Tick();
            Tick();
            Assert.Equal(VlcState.Stopped, Engine.State);
            Assert.Equal(0, Bar.Value);
            Assert.Equal("Media Player", m_Form.Text);
        }

        [Fact]
        public void TheTimerTicksByItselfWhilePlaying()
        {
            ClickPlay();
            // Waits up to five seconds for the form's own timer, which must move the bar by
            // exactly one.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (Bar.Value == 0 && DateTime.Now < end)
            {
                Application.DoEvents();
            }
            Assert.Equal(1, Bar.Value);
        }

        [Fact]
        public void ResizingKeepsAVideoAreaOfAtLeast240By180()
        {
            // Asked for 100 x 100, the window is held at a 240 x 180 video area plus the 6 x 104
            // frame, which is 246 x 284.
            m_Form.Size = new Size(100, 100);
            Ui.Pump();
            Assert.True(m_Form.flvPlayer1.Width >= 240 - 8, "width " + m_Form.flvPlayer1.Width);
            Assert.Equal(new Size(240 + 6, 180 + 104), m_Form.Size);
        }

        [Fact]
        public void PlayButtonImagesFollowStateAndHover()
        {
            ButtonPlay button = PlayButton;
            // Hover and press show the second image of a pair, and leave and release show the
            // first; PlayMediaState chooses between the play pair and the pause pair.
            Ui.Call(button, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(Ui.Shade(Resources.playvideo2), Ui.Shade(button.Image));
            Ui.Call(button, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(Ui.Shade(Resources.playvideo1), Ui.Shade(button.Image));
            button.PlayMediaState = PlayMediaState.Playing;
            Assert.Equal(Ui.Shade(Resources.pause1), Ui.Shade(button.Image));
            Ui.Call(button, "OnMouseDown", Ui.Left(1, 1));
            Assert.Equal(Ui.Shade(Resources.pause2), Ui.Shade(button.Image));
            Ui.Call(button, "OnMouseUp", Ui.Left(1, 1));
            Assert.Equal(Ui.Shade(Resources.pause1), Ui.Shade(button.Image));

            Ui.Call(StopButton, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(Ui.Shade(Resources.stop2), Ui.Shade(StopButton.Image));
            Ui.Call(StopButton, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(Ui.Shade(Resources.stop1), Ui.Shade(StopButton.Image));
        }

        [Fact]
        public void AMissingFileOpensTheWindowAtItsDesignerDefaults()
        {
            // With a file that does not exist the window is not resized, and the label keeps its
            // designer text.
            using (PlayMediaForm form = new PlayMediaForm("/no/such/file.mp4"))
            {
                form.Show();
                // The designer's client size of 566 x 391, scaled from its 6 x 12 font to this one.
                SizeF font = form.CurrentAutoScaleDimensions;
                Assert.Equal(new Size((int)Math.Round(566 * font.Width / 6), (int)Math.Round(391 * font.Height / 12)), form.ClientSize);
                Assert.Equal("Duration:00:01:03 / 00:02:03", Ui.Field<Label>(form, "labTime").Text);
                Assert.Equal("Media Player", form.Text);
            }
        }

        [Fact]
        public void MediaInfoReadsAUtf8PathAndClosesTwice()
        {
            // A file name with accented and non-Latin characters, so the reader must receive the
            // path intact.
            string path = Path.Combine(Path.GetTempPath(), "vidéo 例.mp4");
            File.Copy(TestData.Sample, path, true);
            MediaInfo info = new MediaInfo();
            info.Open(path);
            // Values come back as strings: the play time in seconds, then the width and height in
            // pixels.
            Assert.Equal("3", info.GetMediaInfo(MediaInfo.MediaInfoType.VideoPlayTimeSecond));
            Assert.Equal("320", info.GetMediaInfo(MediaInfo.MediaInfoType.VideoWidth));
            Assert.Equal("240", info.GetMediaInfo(MediaInfo.MediaInfoType.VideoHeight));
            info.Close();
            // A second Close in a row must not throw.
            info.Close();
            File.Delete(path);
        }

        [Fact]
        public void GetLengthFormatsSecondsAsHoursMinutesSeconds()
        {
            Assert.Equal("00:00:00", ConvertFun.GetLength(0));
            Assert.Equal("00:00:59", ConvertFun.GetLength(59));
            // 224 seconds is 3 minutes and 44 seconds, and 3725 is 1 hour, 2 minutes and 5
            // seconds; each part is padded to two digits.
            Assert.Equal("00:03:44", ConvertFun.GetLength(224));
            Assert.Equal("01:02:05", ConvertFun.GetLength(3725));
        }

        [Fact]
        public void ButtonExCarriesItsTextInTheLabelAndForwardsItsMouse()
        {
            ButtonEx button = new ButtonEx();
            button.Size = new Size(120, 40);
            button.Text = "Open";
            Assert.Equal("Open", button.m_labText.Text);
            Assert.Equal(28, button.m_labText.Left);
            button.LabelPadLength = 10;
            button.TextCenter = true;
            // With a pad of 10 and centring on, the label fills the button from x 10: 120 - 10 =
            // 110 wide, at full height.
            Assert.Equal(new Rectangle(10, 0, 110, 40), button.m_labText.Bounds);
            button.SetLablePos(3, 4);
            Assert.Equal(new Point(3, 4), button.m_labText.Location);

            int clicks = 0, enters = 0;
            button.Click += delegate { clicks++; };
            button.MouseEnter += delegate { enters++; };
            // A click or a mouse enter on the inner label reaches the button's own handlers once
            // each.
            Ui.Call(button.m_labText, "OnClick", EventArgs.Empty);
            Ui.Call(button.m_labText, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(1, clicks);
            Assert.Equal(1, enters);
        }
    }
}
