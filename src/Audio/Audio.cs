/*
 * Base class for the alarm players: subclasses open, play, stop and set a volume on the scale of
 * MaxVolume, and two Windows Forms timers build on those members. Fader ramps a song up from
 * silence to MaxVolume. The test timer keeps the open song, or the next playlist song, playing for
 * about ten seconds and then raises TestVolumeEnded. Both timers read the shared Opened and
 * ShouldBePlaying flags, so subclasses must keep those flags current in Open, Play, Stop and
 * Close.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using BeldaLia.Alarm3.Core.Settings;

namespace BeldaLia.Alarm3.Core.Audio
{
    public abstract class Audio
    {
        /// <summary>
        /// SetMaxVolume only accepts values up to 1000, but the subclass constructors that take a
        /// maximum assign it without that check.
        /// </summary>
        protected int MaxVolume = 1000;

        Timer _testVolumeTimer;
        int _testVolCounter;

        protected bool Opened;
        protected int TimerCount;
        protected bool ShouldBePlaying;

        protected Timer Fader;
        protected Audio()
        {
            InitializeFader();
            InitializeTestVolumeTimer();
        }

        public abstract void Open(string filename);
        public abstract void Close();
        public abstract void Play(bool repeat);
        public abstract void Stop();
        public abstract bool IsPlaying { get; }
        public abstract int Volume { get; set; }

        public bool IsOpen()
        {
            return Opened;
        }

        public event EventHandler TestVolumeEnded;

        public void StartTestVolume()
        {
            _testVolumeTimer.Enabled = true;
        }

        /// <summary>
        /// The timer is stopped before listeners are notified and before the sound is stopped, so
        /// no later tick can restart playback.
        /// </summary>
        public void StopTestVolume()
        {
            _testVolumeTimer.Enabled = false;
            TestVolumeEnded(this, new EventArgs());

            if (IsOpen())
            {
                Stop();
            }
        }

        public bool IsTesting
        {
            get { return _testVolumeTimer.Enabled; }
        }

        /// <summary>
        /// The fade takes about fadeTime ms when MaxVolume is 1000, because the ramp then lasts 20
        /// ticks: a fadeTime of 10000 gives a 500 ms interval. With MaxVolume at 500 the ramp ends
        /// after 10 ticks, half as long.
        /// </summary>
        public void PlayWithFade(int fadeTime)
        {
            if (IsOpen())
            {
                TimerCount = 0;
                Fader.Interval = (fadeTime / 20);
                Fader.Enabled = true;
            }
        }

        public void SetMaxVolume(int vol)
        {
            if (vol <= 1000)
            {
                MaxVolume = vol;
            }
        }

        [ExcludeFromCodeCoverage]
        private void InitializeTestVolumeTimer()
        {
            _testVolumeTimer = new Timer {Enabled = false, Interval = 500};
            // Each 500 ms tick does one of two things. If the song has stopped, it restarts it
            // (moving to the next playlist item when NewSongEachTime is set) and zeroes the count.
            // If the song is playing, it counts the tick. The test ends when the count reaches 20,
            // about ten seconds in, or at once if the playlist is empty.
            _testVolumeTimer.Tick += delegate
                                         {
                                             if (!IsPlaying && IsOpen())
                                             {
                                                 _testVolCounter = 0;
                                                 if (ConfigurationSingleton.Instance.NewSongEachTime)
                                                 {
                                                     // Open ignores calls while a file is already open,
                                                     // so the file is closed first.
                                                     Close();
                                                     Open(Playlist.GetNextItem(ConfigurationSingleton.Instance.RandomizePlaylist));
                                                 }
                                                 Play(false);
                                             }
                                             else
                                             {
                                                 if (_testVolCounter >= 20 || Playlist.IsEmpty())
                                                 {
                                                     StopTestVolume();
                                                 }
                                                 
                                                 _testVolCounter++;
                                             }
                                         };
            _testVolCounter = 0;
        }

        [ExcludeFromCodeCoverage]
        private void InitializeFader()
        {
            Fader = new Timer { Enabled = false, Interval = 100 };
            // The first tick starts playback. Play sets the volume to MaxVolume, but the lines
            // below put it back to 0 in the same tick. With MaxVolume at 1000 the volume then
            // steps 50, 100, ... 950, and the tick that brings TimerCount to 1000 sets full volume
            // and stops the timer.
            Fader.Tick += delegate
                              {
                                  if (TimerCount == 0)
                                  {
                                      Volume = 0;
                                      Play(false);
                                  }

                                  if (ShouldBePlaying)
                                  {
                                      Volume = TimerCount;
                                      TimerCount += 50;
                                  }
                                  else
                                  {
                                      Volume = MaxVolume;
                                      Fader.Enabled = false;
                                  }

                                  if (TimerCount >= MaxVolume)
                                  {
                                      Volume = MaxVolume;
                                      Fader.Enabled = false;
                                  }
                              };
        }
    }
}
