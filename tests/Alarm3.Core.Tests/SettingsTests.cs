/*
 * Checks the settings store against the real registry. Saved settings must round-trip into a new
 * store. Out-of-range or wrongly typed values must load as defaults. The startup entry under the
 * user's Run key must follow StartWithWindows, and the Windows Update policy value must follow
 * PreventWindowsUpdateRestart except in safe mode. The constructor deletes the app's key before
 * every test so that each one starts as a first run.
 */
using System.Windows.Forms;
using BeldaLia.Alarm3.Core.Settings;
using Microsoft.Win32;
using Xunit;

namespace BeldaLia.Alarm3.Core.Tests
{
    public class SettingsTests
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string PolicyKey = @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU";

        public SettingsTests()
        {
            TestSupport.ClearAlarmKey();
        }

        /// <summary>
        /// A store as the program starts it: defaults, then whatever the registry holds.
        /// </summary>
        private static IConfiguration StartedStore()
        {
            // This uses the same order as Program: a fresh store gets defaults and then whatever
            // the registry holds.
            var config = ConfigurationFactory.CreateConfiguration();
            config.SetDefaults();
            config.Load();
            return config;
        }

        [Fact]
        public void AFirstRunSavesEverySettingWithTheDefaultUpdateBranch()
        {
            var config = StartedStore();

            config.Save();

            // IsRestrictedUser stays false while the store's registry writes succeed.
            Assert.False(config.IsRestrictedUser);
            // This store skips SetDefaults, so finding the default branch proves that Save wrote
            // it to the registry.
            var loaded = ConfigurationFactory.CreateConfiguration();
            loaded.Load();
            Assert.Equal(DefaultConfiguration.UpdateBranch, loaded.UpdateBranch);
        }

        [Fact]
        public void SavedSettingsLoadBackIntoANewStore()
        {
            var saved = StartedStore();
            saved.AllowSnooze = false;
            saved.SnoozeTime = 15;
            saved.MorningReminderText = "Water the plants";
            saved.UpdateBranch = "Beta";
            saved.Use24HourClock = true;
            saved.ColorSchemeFormSmallTextColor = -16777216;
            saved.Save();

            var loaded = ConfigurationFactory.CreateConfiguration();
            loaded.Load();

            Assert.False(loaded.AllowSnooze);
            Assert.Equal(15, loaded.SnoozeTime);
            Assert.Equal("Water the plants", loaded.MorningReminderText);
            Assert.Equal("Beta", loaded.UpdateBranch);
            Assert.True(loaded.Use24HourClock);
            Assert.Equal(-16777216, loaded.ColorSchemeFormSmallTextColor);
            Assert.False(loaded.IsRestrictedUser);
        }

        [Fact]
        public void StoredValuesOutOfRangeOrOfTheWrongKindLoadAsDefaults()
        {
            var saved = StartedStore();
            saved.VolumeLevel = 40;
            saved.Save();
            using (var alarmKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Alarm", true))
            {
                // Each write breaks one value. Snooze Time 99 loads as 7 and Window Opacity 5 as
                // 100. The string in Beeps Per Minute loads as 100, and the deleted reminder text
                // as "". VolumeLevel 40 is in range and is kept.
                alarmKey.SetValue("Snooze Time", 99, RegistryValueKind.DWord);
                alarmKey.SetValue("Window Opacity", 5, RegistryValueKind.DWord);
                alarmKey.SetValue("Beeps Per Minute", "fast", RegistryValueKind.String);
                alarmKey.DeleteValue("Morning Reminder Text");
            }

            var loaded = ConfigurationFactory.CreateConfiguration();
            loaded.Load();

            Assert.Equal(7, loaded.SnoozeTime);
            Assert.Equal(100, loaded.WindowOpacity);
            Assert.Equal(100, loaded.BeepsPerMinute);
            Assert.Equal("", loaded.MorningReminderText);
            Assert.Equal(40, loaded.VolumeLevel);
        }

        [Fact]
        public void SaveWritesTheStartupEntryOnlyWhenStartWithWindowsIsSet()
        {
            var config = StartedStore();
            config.StartWithWindows = true;
            config.Save();
            using (var runKey = Registry.CurrentUser.OpenSubKey(RunKey))
            {
                // The entry is named "Alarm" and holds the executable path in double quotes.
                Assert.Equal("\"" + Application.ExecutablePath + "\"", runKey.GetValue("Alarm"));
            }

            config.StartWithWindows = false;
            config.Save();
            using (var runKey = Registry.CurrentUser.OpenSubKey(RunKey))
            {
                // Saving with StartWithWindows off deletes the entry.
                Assert.Null(runKey.GetValue("Alarm"));
            }
        }

        [Fact]
        public void LoadAppliesTheWindowsUpdatePolicyExceptInSafeMode()
        {
            var config = StartedStore();
            config.PreventWindowsUpdateRestart = true;
            config.Save();
            // Load, not only Save, applies the policy. After this Load the machine-wide value is
            // the DWORD 1.
            config.Load();
            Assert.False(config.IsRestrictedUser);
            using (var policy = Registry.LocalMachine.OpenSubKey(PolicyKey))
            {
                Assert.Equal(1, policy.GetValue("NoAutoRebootWithLoggedOnUsers"));
            }

            config.PreventWindowsUpdateRestart = false;
            config.Save();
            // In safe mode Load leaves the policy alone, so the 1 stays even though the setting is
            // now false.
            config.IsSafeMode = true;
            config.Load();
            using (var policy = Registry.LocalMachine.OpenSubKey(PolicyKey))
            {
                Assert.Equal(1, policy.GetValue("NoAutoRebootWithLoggedOnUsers"));
            }

            config.IsSafeMode = false;
            // Out of safe mode, Load with the setting false deletes the policy value.
            config.Load();
            using (var policy = Registry.LocalMachine.OpenSubKey(PolicyKey))
            {
                Assert.Null(policy.GetValue("NoAutoRebootWithLoggedOnUsers"));
            }
        }
    }
}
