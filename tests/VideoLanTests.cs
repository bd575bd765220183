/*
 * Exercises the VideoLan wrapper directly against the engine: audio settings, error reporting,
 * player state and time, native event callbacks and the message log. Each test has a fresh player
 * on its own instance created with no arguments, and Dispose releases the player before that
 * instance. Engine errors surface as plain Exception objects that carry the engine's message. The
 * event and log tests obtain native handles through InteropMethods with a fresh exception record
 * and wrap them in VlcEventManager and VlcLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VideoLan;
using Xunit;

namespace Tests
{
    public class VideoLanTests : IDisposable
    {
        readonly VlcMediaPlayer m_Player = new VlcMediaPlayer(new VlcInstance(new string[0]));

        public void Dispose()
        {
            m_Player.Dispose();
            // The instance, reached through _Vlc, is released after the player created from it.
            m_Player._Vlc.Dispose();
        }

        void Play()
        {
            m_Player.Open(TestData.Sample);
            // States are checked right after this call, with no waiting.
            m_Player.Play();
        }

        [Fact]
        public void AudioSettingsReadBack()
        {
            VlcAudio audio = new VlcAudio(m_Player);
            audio.Volume = 80;
            audio.Mute = true;
            audio.Channel = 3;
            Assert.Equal(80, audio.Volume);
            Assert.True(audio.Mute);
            Assert.Equal(3, audio.Channel);
            // ToggleMute flips the mute set just above, from true to false.
            audio.ToggleMute();
            Assert.False(audio.Mute);

            // With no media there are no audio tracks; the sample has one, numbered 0.
            Assert.Equal(0, audio.TrackCount);
            Play();
            audio.Track = 0;
            Assert.Equal(1, audio.TrackCount);
            Assert.Equal(0, audio.Track);
        }

        [Fact]
        public void EngineErrorsThrowTheirMessageOnceAndAreCleared()
        {
            VlcAudio audio = new VlcAudio(m_Player);
            // A volume of 300 is refused with the engine's message; the read that follows returns
            // 100 without throwing, so the error was not carried over.
            Assert.Equal("Volume out of range", Assert.Throws<Exception>(() => audio.Volume = 300).Message);
            // The error was cleared, so the next good call does not throw again.
            Assert.Equal(100, audio.Volume);
            Assert.Equal("Audio track out of range", Assert.Throws<Exception>(() => audio.Track = 0).Message);
            // Without media, Play and setting Time each fail with a message of their own.
            Assert.Equal("No media to play", Assert.Throws<Exception>(() => m_Player.Play()).Message);
            Assert.Equal("No active input", Assert.Throws<Exception>(() => m_Player.Time = 1000).Message);

            // Once the player is disposed, a call on it reports an invalid handle.
            m_Player.Dispose();
            Assert.Equal("Invalid handle", Assert.Throws<Exception>(() => m_Player.Pause()).Message);
        }

        [Fact]
        public void PlayerStateAndTimeFollowOpenPlayPauseSeekStop()
        {
            Assert.Equal(VlcState.NothingSpecial, m_Player.State);
            Play();
            Assert.Equal(VlcState.Playing, m_Player.State);
            m_Player.Pause();
            Assert.Equal(VlcState.Paused, m_Player.State);
            m_Player.Time = 1500;
            Assert.Equal(1500, m_Player.Time);
            m_Player.Play();
            Assert.Equal(VlcState.Playing, m_Player.State);
            Assert.InRange(m_Player.Time, 1500, 2500);
            m_Player.Stop();
            Assert.Equal(VlcState.Stopped, m_Player.State);
            Assert.Equal(0, m_Player.Time);
        }

        [Fact]
        public void AttachedCallbacksSeeThePlayersEventsUntilDetached()
        {
            libvlc_exception_t ex = new libvlc_exception_t();
            // The event manager for the player's native handle.
            VlcEventManager events = new VlcEventManager(InteropMethods.libvlc_media_player_event_manager(m_Player.p_media_player, ref ex));
            List<string> seen = new List<string>();
            // Checks that each event comes from this player and records it as text; the user data
            // 7 given at attach returns unchanged in the default branch.
            VlcCallback callback = delegate(ref VlcCallbackArgs Args, IntPtr UserData)
            {
                Assert.Equal(m_Player.p_media_player, Args.p_obj);
                switch (Args.type)
                {
                    case VlcEventType.MediaStateChanged:
                        seen.Add("state " + new StateChangedEventArgs(Args, UserData).NewState);
                        break;
                    case VlcEventType.MediaPlayerTimeChanged:
                        seen.Add("time " + new TimeChangedEventArgs(Args, UserData).Time);
                        break;
                    case VlcEventType.MediaPlayerSeekableChanged:
                        seen.Add("seekable " + new SeekableChangedEventArgs(Args, UserData).IsSeekable);
                        break;
                    case VlcEventType.MediaPlayerPausableChanged:
                        seen.Add("pausable " + new PausableChangedEventArgs(Args, UserData).IsSeekable);
                        break;
                    default:
                        seen.Add(Args.type + " " + UserData);
                        break;
                }
            };
            VlcEventType[] types = { VlcEventType.MediaStateChanged, VlcEventType.MediaPlayerPlaying, VlcEventType.MediaPlayerPaused,
                VlcEventType.MediaPlayerStopped, VlcEventType.MediaPlayerTimeChanged, VlcEventType.MediaPlayerSeekableChanged,
                VlcEventType.MediaPlayerPausableChanged };
            foreach (VlcEventType type in types)
            {
                // All seven types share one callback and one user-data value, and the same pair is
                // passed again to detach them.
                events.AttachEvent(type, callback, (IntPtr)7);
            }
            Assert.True(events.IsAttached(VlcEventType.MediaPlayerPlaying));
            // A type that was never attached reports false.
            Assert.False(events.IsAttached(VlcEventType.MediaPlayerPositionChanged));

            Play();
            m_Player.Pause();
            m_Player.Time = 2000;
            m_Player.Stop();
            // Play gives a state change, the playing event, then seekable and pausable; pause
            // gives a state change and paused; the 2000 ms seek gives one time change; stop gives
            // a state change and stopped.
            Assert.Equal(new[] { "state Playing", "MediaPlayerPlaying 7", "seekable True", "pausable True",
                "state Paused", "MediaPlayerPaused 7", "time 2000", "state Stopped", "MediaPlayerStopped 7" }, seen);

            foreach (VlcEventType type in types)
            {
                events.DetachEvent(type, callback, (IntPtr)7);
            }
            Assert.False(events.IsAttached(VlcEventType.MediaPlayerPlaying));
            seen.Clear();
            // With all seven types detached, a new play records nothing.
            Play();
            Assert.Empty(seen);
            // Keeps the delegate reachable up to this point, because the engine holds only a
            // native pointer to it.
            GC.KeepAlive(callback);
        }

        [Fact]
        public void LogCountsEnumeratesAndClearsTheEngineMessages()
        {
            libvlc_exception_t ex = new libvlc_exception_t();
            // Clearing first drops messages from earlier in the test, so only the three below
            // remain.
            VlcLog log = new VlcLog(InteropMethods.libvlc_log_open(m_Player._Vlc.p_instance, ref ex));
            log.Clear();
            Play();
            m_Player.Stop();

            List<string> messages = log.Select(m => m.msg.psz_message).ToList();
            // Count agrees with the number of messages the enumeration yields.
            Assert.Equal(log.Count, (uint)messages.Count);
            Assert.Equal(new[] { "media set to " + TestData.Sample, "playing " + TestData.Sample, "stopped " + TestData.Sample }, messages);
            log.Clear();
            Assert.Equal(0u, log.Count);
            Assert.Empty(log);

            log.Dispose();
            // Dispose zeroes p_log, and a second Dispose must not throw.
            Assert.Equal(IntPtr.Zero, log.p_log);
            log.Dispose();
        }
    }
}
