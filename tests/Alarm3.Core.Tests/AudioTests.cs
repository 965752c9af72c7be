/*
 * Drives the audio classes and checks them through what they send out. MciAudio's command strings
 * are read back from the WinmmLog file. WmpAudio is checked through the player object's settings
 * and state. The beeper's commands are logged by a separate process. The cases cover opening,
 * volume limits, the fade's volume steps, test-volume playback with the shared Playlist, and the
 * beeper's repeated playing until it stops.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using AxWMPLib;
using BeldaLia.Alarm3.Core.Audio;
using BeldaLia.Alarm3.Core.Settings;
using Xunit;

namespace BeldaLia.Alarm3.Core.Tests
{
    public class AudioTests
    {
        private readonly string _song = TestSupport.NewFile("song.wav");
        /// <summary>
        /// This path is never created, so opening it has to fail.
        /// </summary>
        private readonly string _missing = Path.Combine(Path.GetTempPath(), "missing.wav");

        [Fact]
        public void MciAudioPlaysStopsAndClosesTheOneFileOpened()
        {
            using (var log = new WinmmLog())
            {
                var audio = new MciAudio();
                audio.Open(_missing);
                Assert.False(audio.IsOpen());

                audio.Open(_song);
                // A second Open while a file is already open is ignored. The log shows a single
                // "open" command, and it names the first song.
                audio.Open(TestSupport.NewFile("other.wav"));
                Assert.True(audio.IsOpen());
                // Each open line is cut at " alias" so that only the command and quoted path are
                // compared.
                Assert.Equal(new[] { "open \"" + _song + "\"" }, log.Lines.Where(line => line.StartsWith("open")).Select(line => line.Split(new[] { " alias" }, 0)[0]));

                audio.SetMaxVolume(700);
                // The second maximum, 1200, is not taken, so playback starts at the earlier 700.
                audio.SetMaxVolume(1200);
                audio.Play(false);
                Assert.True(audio.IsPlaying);
                Assert.Equal(700, audio.Volume);

                audio.Volume = 400;
                // Setting 1200 is refused, and the volume stays at the 400 set before it.
                audio.Volume = 1200;
                Assert.Equal(400, audio.Volume);

                audio.Stop();
                Assert.False(audio.IsPlaying);
                audio.Close();
                Assert.False(audio.IsOpen());
            }
        }

        [Fact]
        public void PlayWithFadeStartsSilentAndClimbsToTheMaximum()
        {
            using (var log = new WinmmLog())
            {
                var audio = new MciAudio();
                audio.Open(_song);

                audio.PlayWithFade(400);

                // The fade should finish well within five seconds. PumpUntil runs this thread's
                // timers, which carry the fade forward.
                Assert.True(TestSupport.PumpUntil(() => audio.IsPlaying && audio.Volume == 1000, 5000));
                var volumes = log.Lines.SkipWhile(line => !line.StartsWith("play ")).Where(line => line.StartsWith("setaudio "))
                    .Select(line => int.Parse(line.Substring(line.LastIndexOf(' ') + 1)));
                // Trace: Range(0, 20) times 50 gives 0, 50, ..., 950, and the final step sets
                // 1000. That is 21 setaudio commands after play.
                Assert.Equal(Enumerable.Range(0, 20).Select(tick => tick * 50).Concat(new[] { 1000 }), volumes);
                audio.Close();
            }
        }

        [Fact]
        public void VolumeTestRestartsTheOpenSongAndEndsByItselfWithAnEmptyPlaylist()
        {
            // The playlist holds just the open song, so the test volume has one song to play.
            ConfigurationSingleton.Instance.NewSongEachTime = true;
            var playlistFile = TestSupport.NewFile(Constants.MediaPlaylistFilename);
            File.WriteAllLines(playlistFile, new[] { _song });
            Playlist.Songs.Clear();
            Playlist.Load(playlistFile);
            var audio = new MciAudio();
            var ended = 0;
            audio.TestVolumeEnded += delegate { ended++; };
            audio.Open(_song);

            audio.StartTestVolume();
            Assert.True(audio.IsTesting);
            Assert.True(TestSupport.PumpUntil(() => audio.IsPlaying, 3000));
            // Stopping the test stops playback and raises TestVolumeEnded exactly once.
            audio.StopTestVolume();
            Assert.False(audio.IsPlaying);
            Assert.Equal(1, ended);

            Playlist.Songs.Clear();
            audio.Close();
            // With the playlist emptied and no file open, the test ends by itself. It raises the
            // event a second time and clears IsTesting.
            audio.StartTestVolume();
            Assert.True(TestSupport.PumpUntil(() => ended == 2, 3000));
            Assert.False(audio.IsTesting);
        }

        [Fact]
        public void WmpAudioDrivesThePlayerOnItsOwnVolumeScale()
        {
            var player = new AxWindowsMediaPlayer();
            // WmpAudio uses 0 to 1000 while the player uses 0 to 100. So 800 becomes 80, 730
            // becomes 73, and a player volume of 45 reads back as 450.
            var audio = new WmpAudio(player, 800);
            // Playing a file that failed to open leaves nothing playing.
            audio.Open(_missing);
            audio.Play(false);
            Assert.False(audio.IsPlaying);

            audio.Open(_song);
            Assert.False(audio.IsPlaying);
            audio.Play(false);
            Assert.True(audio.IsPlaying);
            Assert.Equal(80, player.settings.volume);

            audio.Volume = 730;
            Assert.Equal(73, player.settings.volume);
            player.settings.volume = 45;
            Assert.Equal(450, audio.Volume);

            audio.Stop();
            Assert.False(audio.IsPlaying);

            // Play(true) turns on the player's "loop" mode, and Play(false) turns it off again.
            audio.Play(true);
            Assert.True(player.settings.getMode("loop"));
            audio.Play(false);
            Assert.False(player.settings.getMode("loop"));
        }

        [Fact]
        public void BeeperPlaysBeepWavOnItsIntervalUntilStopped()
        {
            using (var log = new WinmmLog())
            {
                // The test assembly runs as its own process under mono, which enters
                // BeeperProgram.Main. WINMM_LOG sends that process's commands to this test's log.
                var start = new ProcessStartInfo("mono", "\"" + Assembly.GetExecutingAssembly().Location + "\"") { UseShellExecute = false };
                start.EnvironmentVariables["WINMM_LOG"] = log.Path;
                using (var beeper = Process.Start(start))
                {
                    Assert.True(beeper.WaitForExit(30000));
                    Assert.Equal(0, beeper.ExitCode);
                }

                var lines = log.Lines;
                // With a 100 ms interval over about one second, at least three opens of beep.wav
                // and three plays of its alias are expected before "stopped".
                var beforeStop = lines.TakeWhile(line => line != "stopped").ToArray();
                var alias = beforeStop.First(line => line.StartsWith("open") && line.Contains("beep.wav")).Split(' ').Last();
                Assert.True(beforeStop.Count(line => line.StartsWith("open") && line.Contains("beep.wav")) >= 3);
                Assert.True(beforeStop.Count(line => line == "play " + alias) >= 3);
                // BeeperProgram keeps pumping for 500 ms after writing "stopped". A last line of
                // "stopped" therefore shows that no beep followed Stop.
                Assert.Equal("stopped", lines.Last());
            }
        }
    }
}
