/*
 * Sets a one-off alarm from the command line and rings it the way the app does. Settings get their
 * defaults and then the saved values. The playlist and colour scheme are loaded next, and an HH:mm
 * argument is checked and saved to the registry as the alarm. An update check runs when the
 * settings call for one. A one-second Windows Forms timer then waits for the alarm's minute,
 * starts the beeper or a song, and after ten further ticks stops the sound, saves the settings and
 * ends the message loop. The exit code is 1 for a bad time and 0 otherwise.
 */
using System;
using System.Windows.Forms;
using BeldaLia.Alarm3.Core;
using BeldaLia.Alarm3.Core.Audio;
using BeldaLia.Alarm3.Core.Settings;
using BeldaLia.Alarm3.Core.Time;
using BeldaLia.Alarm3.Core.UI;
using BeldaLia.Alarm3.Core.Update;

namespace BeldaLia.Alarm3.Example
{
    /// <summary>
    /// Sets the alarm for HH:mm and rings it as the program's forms would, for ten seconds.
    /// Usage: Alarm3.Example.exe HH:mm [playlist file]
    /// </summary>
    public static class Program
    {
        // Milliseconds for each member of the Fade enum, in its order.
        private static readonly int[] FadeMilliseconds = { 5000, 10000, 15000, 20000, 30000, 45000, 60000 };

        public static int Main(string[] args)
        {
            var config = ConfigurationSingleton.Instance;
            // Defaults go in first so that Load replaces only what the registry holds. The
            // settings tests start a store in the same order.
            config.SetDefaults();
            config.Load();
            // The second argument names the playlist file and otherwise the default one is used. A
            // failed load leaves the list empty, which the tick handler answers with the beeper.
            Playlist.Load(args.Length > 1 ? args[1] : Constants.MediaPlaylistFilename);
            ColorSchemeManager.InitializeColorScheme();
            Console.WriteLine("Colour scheme: " + ColorSchemeManager.CurrentColorScheme.ColorSchemeType);

            // "7:30" splits into two parts. "730" or "7:30:00" do not, and so fall through as
            // invalid.
            var parts = args.Length > 0 ? args[0].Split(':') : new string[0];
            // Hour -1 makes the starting value invalid, so any argument that fails to parse ends
            // at the error below.
            var alarmTime = new AlarmTimeFile { Hour = -1 };
            if (parts.Length == 2 && int.TryParse(parts[0], out var hour) && int.TryParse(parts[1], out var minute))
            {
                alarmTime = new AlarmTimeFile { Hour = hour, Minute = minute };
            }
            // This also catches times that parse but fall outside the day. For example, "24:00"
            // parses to hour 24 and IsValid refuses it.
            if (!alarmTime.IsValid())
            {
                Console.WriteLine("Not a valid alarm time: give HH:mm, from 00:00 to 23:59.");
                return 1;
            }

            var alarm = new EventTime();
            // The first argument selects the 24-hour form, so the empty half-of-day string is not
            // used.
            alarm.SetTime(true, alarmTime.Hour, alarmTime.Minute, "");
            alarm.SaveToRegistry(Constants.ConfigurationSavedAlarmTime);
            Console.WriteLine("Alarm set for " + alarm);

            var updater = new AlarmUpdater();
            if (updater.IsUpdateCheckNeeded(config))
            {
                var update = updater.IsUpdateAvailable(config);
                Console.WriteLine(update.ErrorOccurred ? "The update check failed."
                    : update.IsAvailable ? "Update available: " + update.Version : "No update available.");
            }

            MciAudio music = null;
            Beeper beeper = null;
            // A value of -1 means the alarm has not yet started ringing. From the first ringing
            // tick it counts ticks from 0 upward.
            var secondsRinging = -1;
            var timer = new Timer { Interval = 1000 };
            timer.Tick += delegate
            {
                if (secondsRinging < 0)
                {
                    // IsSounding holds only within the alarm's own minute, so earlier ticks return
                    // here and change nothing.
                    if (!alarm.IsSounding()) return;
                    // An empty playlist would give an empty file name from GetNextItem, so the
                    // beeper is used instead.
                    if (config.UseBeepingInstead || Playlist.IsEmpty())
                    {
                        Console.WriteLine("Ringing: the beeper");
                        beeper = new Beeper();
                        beeper.Start();
                    }
                    else
                    {
                        music = new MciAudio();
                        music.Open(Playlist.GetNextItem(config.RandomizePlaylist));
                        Console.WriteLine("Ringing: " + Playlist.Current);
                        // FadeMusicTime is an index into FadeMilliseconds. For example, index 2
                        // gives a 15000 ms climb from silence.
                        if (config.FadeMusic) music.PlayWithFade(FadeMilliseconds[config.FadeMusicTime]);
                        else music.Play(false);
                    }
                }
                // Trace: the starting tick raises -1 to 0 and returns. The next nine ticks reach 9
                // and return. The tenth tick after the start reaches 10 and falls through, about
                // ten seconds of ringing. Once the value is 0 or more, the start block above is
                // skipped.
                if (++secondsRinging < 10) return;

                // Only one of the two sounds was created, so the other is still null.
                music?.Close();
                beeper?.Stop();
                // The timer stops before Exit so that no further tick can run the shutdown steps
                // again.
                timer.Stop();
                config.Save();
                Application.Exit();
            };
            timer.Start();
            // This blocks in the message loop, which the timer ticks need, until Application.Exit
            // in the handler ends it.
            Application.Run();
            return 0;
        }
    }
}
