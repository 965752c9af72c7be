/*
 * Checks how EventTime keeps and shows times. The cases cover the 12- and 24-hour mappings, minute
 * arithmetic across midnight, sounding only in the set minute, and registry save, load and clear
 * with malformed values. The last test checks AlarmTimeFile's range check. Display depends on the
 * shared ConfigurationSingleton clock setting, so each test that reads the display sets that
 * setting first.
 */
using BeldaLia.Alarm3.Core.Settings;
using BeldaLia.Alarm3.Core.Time;
using Microsoft.Win32;
using Xunit;

namespace BeldaLia.Alarm3.Core.Tests
{
    public class AlarmTimeTests
    {
        private const string Key = Constants.ConfigurationSavedAlarmTime;

        [Fact]
        public void TwelveHourTimesMapToTheDayAndShowWithTheirHalf()
        {
            ConfigurationSingleton.Instance.Use24HourClock = false;
            var time = new EventTime();

            // 12 AM is stored as hour 0 but still shown and qualified as 12.
            time.SetTime(false, 12, 5, "AM");
            Assert.Equal(0, time.StoredHour);
            Assert.Equal(12, time.QualifiedHour);
            Assert.Equal("AM", time.TimeOfDay);
            Assert.Equal("12:05 AM", time.ToString());

            // 7 PM is stored as 7 + 12 = 19, while QualifiedHour keeps the 7 that is shown.
            time.SetTime(false, 7, 30, "PM");
            Assert.Equal(19, time.StoredHour);
            Assert.Equal(7, time.QualifiedHour);
            Assert.Equal("PM", time.TimeOfDay);
            Assert.Equal("7:30 PM", time.ToString());

            time.SetTime(false, 12, 0, "PM");
            Assert.Equal(12, time.StoredHour);
            Assert.Equal("12:00 PM", time.ToString());
        }

        [Fact]
        public void TwentyFourHourTimesIgnoreTheHalfAndShowPadded()
        {
            ConfigurationSingleton.Instance.Use24HourClock = true;
            var time = new EventTime();

            // In 24-hour mode the "PM" is ignored, so hour 7 stays 7 and shows zero-padded as
            // "07:05".
            time.SetTime(true, 7, 5, "PM");

            Assert.Equal(7, time.QualifiedHour);
            Assert.Equal("07:05", time.ToString());
        }

        [Fact]
        public void AddMinutesWrapsPastMidnight()
        {
            var time = new EventTime();
            time.SetTime(true, 23, 50, "");

            // Trace: 23:50 plus 75 minutes is 25:05, which wraps to 01:05.
            time.AddMinutes(75);

            Assert.Equal(1, time.StoredHour);
            Assert.Equal(5, time.Minute);
        }

        [Fact]
        public void SoundsOnlyInTheMinuteItIsSetTo()
        {
            var time = new EventTime();
            time.SyncToCurrentTime();
            Assert.True(time.IsSounding());

            // Moving the time 60 minutes, or even 1 minute, away from now takes it out of the
            // sounding minute.
            time.AddMinutes(60);
            Assert.False(time.IsSounding());

            time.SyncToCurrentTime();
            time.AddMinutes(1);
            Assert.False(time.IsSounding());
        }

        [Fact]
        public void SavedTimeLoadsBackUntilClearedOrMalformed()
        {
            var saved = new EventTime();
            saved.SetTime(true, 6, 45, "");
            Assert.True(saved.SaveToRegistry(Key));

            var loaded = new EventTime();
            Assert.True(loaded.LoadFromRegistry(Key));
            Assert.Equal(6, loaded.StoredHour);
            Assert.Equal(45, loaded.Minute);

            saved.ClearSavedTime(Key);
            Assert.False(new EventTime().LoadFromRegistry(Key));

            // Each malformed value is written straight into the key that SaveToRegistry used. Load
            // must then answer false and leave the hour already loaded, 6, as it was.
            foreach (var malformed in new[] { "6:45", "24:00", "ab:cd" })
            {
                using (var alarmKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Alarm", true))
                {
                    alarmKey.SetValue(Key, malformed);
                }
                Assert.False(loaded.LoadFromRegistry(Key));
                Assert.Equal(6, loaded.StoredHour);
            }
        }

        [Theory]
        [InlineData(0, 0, true)]
        [InlineData(23, 59, true)]
        [InlineData(24, 0, false)]
        [InlineData(0, 60, false)]
        [InlineData(-1, 0, false)]
        [InlineData(0, -1, false)]
        public void AlarmTimeFileIsValidWithinTheDay(int hour, int minute, bool valid)
        {
            // The valid range is hour 0 to 23 and minute 0 to 59, with both ends included.
            Assert.Equal(valid, new AlarmTimeFile { Hour = hour, Minute = minute }.IsValid());
        }
    }
}
