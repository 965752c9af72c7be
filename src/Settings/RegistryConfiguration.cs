/*
 * Reads and writes every setting as a value under HKEY_CURRENT_USER\SOFTWARE\Alarm, with a fixed
 * text name per setting that Load and Save must spell the same way. Load reads each value in its
 * own try block, so a missing, mistyped or out-of-range value falls back to its default without
 * affecting the others. Load then applies the Windows update and startup options through
 * WindowsUtils. Save writes everything back and reapplies the startup option. IsRestrictedUser is
 * set when a registry step throws, and Load also sets it when a WindowsUtils call returns false.
 */
using Microsoft.Win32;
using BeldaLia.Alarm3.Core.Enums;
using BeldaLia.Alarm3.Core.Limits;
using BeldaLia.Util;
using System;
using System.Diagnostics.CodeAnalysis;

namespace BeldaLia.Alarm3.Core.Settings
{
    public class RegistryConfiguration : Configuration
    {
        [ExcludeFromCodeCoverage]
        public override void Load()
        {
            // The outer try covers opening the keys and the WindowsUtils calls; a failure in a
            // single value is handled by that value's own catch and never reaches this level.
            try
            {
                // SOFTWARE is opened for writing, and if that is refused, OpenSubKey throws and
                // the outer catch runs. When SOFTWARE or Alarm is absent, every setting keeps the
                // value it had before Load.
                var registryKey = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
                if (registryKey != null)
                {
                    // Alarm itself is opened read-only, since Load only reads from it.
                    var alarmKey = registryKey.OpenSubKey("Alarm");
                    if (alarmKey != null)
                    {
                        // GetValue returns null for a missing name. Unboxing null into int throws,
                        // and so does unboxing a value that is not a DWORD, such as a string;
                        // either way the catch sets the default. Only a stored 1 counts as true,
                        // so 0 and 2 both read as false, matching the 1 or 0 that Save writes.
                        try { AllowAutoSnooze = ((int)alarmKey.GetValue("Allow Auto Snooze") == 1); }
                        catch { AllowAutoSnooze = false; }
                        try { AllowChangeFrequency = ((int)alarmKey.GetValue("Allow Change Frequency") == 1); }
                        catch { AllowChangeFrequency = false; }
                        try { AllowChangeOpacity = ((int)alarmKey.GetValue("Allow Change Opacity") == 1); }
                        catch { AllowChangeOpacity = false; }
                        try { AllowInfiniteAutoSnooze = ((int)alarmKey.GetValue("Allow Infinite Auto Snooze") == 1); }
                        catch { AllowInfiniteAutoSnooze = false; }
                        // An unreadable flag takes its DefaultConfiguration value; Allow Snooze
                        // and seven others, including Confirm Reset and Fade Music, default to
                        // true.
                        try { AllowSnooze = ((int)alarmKey.GetValue("Allow Snooze") == 1); }
                        catch { AllowSnooze = true; }
                        try { AlwaysOnTop = ((int)alarmKey.GetValue("Always On Top") == 1); }
                        catch { AlwaysOnTop = false; }
                        try { CheckForUpdates = ((int)alarmKey.GetValue("Check for Updates on Startup") == 1); }
                        catch { CheckForUpdates = true; }
                        try { ConfirmReset = ((int)alarmKey.GetValue("Confirm Reset") == 1); }
                        catch { ConfirmReset = true; }
                        try { ConfirmSilence = ((int)alarmKey.GetValue("Confirm Silence") == 1); }
                        catch { ConfirmSilence = false; }
                        try { ConfirmSnooze = ((int)alarmKey.GetValue("Confirm Snooze") == 1); }
                        catch { ConfirmSnooze = false; }
                        // The registry name Configure Windows Update holds
                        // PreventWindowsUpdateRestart, and Save writes it under the same name.
                        try { PreventWindowsUpdateRestart = ((int)alarmKey.GetValue("Configure Windows Update") == 1); }
                        catch { PreventWindowsUpdateRestart = true; }
                        try { DisplayAllMinutePossibilities = ((int)alarmKey.GetValue("Display All Minute Possibilities") == 1); }
                        catch { DisplayAllMinutePossibilities = false; }
                        try { FadeMusic = ((int)alarmKey.GetValue("Fade Music") == 1); }
                        catch { FadeMusic = true; }
                        try { FocusAlarmTime = ((int)alarmKey.GetValue("Focus Alarm Time") == 1); }
                        catch { FocusAlarmTime = true; }
                        // This number and the screen location are taken as stored, with no range
                        // check; only an absent or non-DWORD value yields the default.
                        try { LastUpdateCheck = (int)alarmKey.GetValue("Last Update Check"); }
                        catch { LastUpdateCheck = DefaultConfiguration.LastUpdateCheck; }
                        try { MinimizeToTray = ((int)alarmKey.GetValue("Minimize to Tray") == 1); }
                        catch { MinimizeToTray = false; }
                        try { NewSongEachTime = ((int)alarmKey.GetValue("New Song Each Time") == 1); }
                        catch { NewSongEachTime = true; }
                        try { RandomizePlaylist = ((int)alarmKey.GetValue("Randomize Playlist") == 1); }
                        catch { RandomizePlaylist = true; }
                        try { RememberScreenLocation = ((int)alarmKey.GetValue("Remember Screen Location") == 1); }
                        catch { RememberScreenLocation = false; }
                        try { ResetAutoSnoozeCount = ((int)alarmKey.GetValue("Reset Auto Snooze Count") == 1); }
                        catch { ResetAutoSnoozeCount = false; }
                        try { RestoreLastTime = ((int)alarmKey.GetValue("Restore Last Time") == 1); }
                        catch { RestoreLastTime = false; }
                        try { ScreenLocationX = (int)alarmKey.GetValue("Screen Location X"); }
                        catch { ScreenLocationX = DefaultConfiguration.ScreenLocationX; }
                        try { ScreenLocationY = (int)alarmKey.GetValue("Screen Location Y"); }
                        catch { ScreenLocationY = DefaultConfiguration.ScreenLocationY; }
                        try { ShowWizard = ((int)alarmKey.GetValue("Show Startup Wizard") == 1); }
                        catch { ShowWizard = false; }
                        try { StartWithWindows = ((int)alarmKey.GetValue("Start With Windows") == 1); }
                        catch { StartWithWindows = false; }
                        try { Use24HourClock = ((int)alarmKey.GetValue("Use 24 Hour Clock") == 1); }
                        catch { Use24HourClock = false; }
                        try { UseApplicationLauncher = ((int)alarmKey.GetValue("Use Application Launcher") == 1); }
                        catch { UseApplicationLauncher = false; }
                        try { UseBeepingInstead = ((int)alarmKey.GetValue("Use Beeping As Alarm") == 1); }
                        catch { UseBeepingInstead = false; }
                        try { UseMorningReminder = ((int)alarmKey.GetValue("Use Morning Reminder") == 1); }
                        catch { UseMorningReminder = false; }
                        // A string cast of null does not throw, so a missing name is turned into
                        // an exception here to reach the empty-string default. A DWORD stored
                        // under this name fails the cast and ends up there too.
                        try { ApplicationFilename = (string)alarmKey.GetValue("Application Launcher Filename"); if (ApplicationFilename == null) { throw new Exception(); } }
                        catch { ApplicationFilename = ""; }
                        // Out-of-range numbers are thrown on purpose to share the default path.
                        try { BeepsPerMinute = (int)alarmKey.GetValue("Beeps Per Minute"); if (BeepsPerMinute < Minimum.BeepsPerMinute || BeepsPerMinute > Maximum.BeepsPerMinute) { throw new Exception(); } }
                        catch { BeepsPerMinute = DefaultConfiguration.BeepsPerMinute; }
                        // From Beeps Per Minute on, numbers are checked against Minimum and
                        // Maximum inclusive. A stored Max Auto Snoozes of 9 is kept, while 0 or 10
                        // falls back to 5. A stored Beeps Per Minute of 30 falls back to 100.
                        try { MaxAutoSnoozes = (int)alarmKey.GetValue("Max Auto Snoozes"); if (MaxAutoSnoozes < Minimum.MaxAutoSnoozes || MaxAutoSnoozes > Maximum.MaxAutoSnoozes) { throw new Exception(); } }
                        catch { MaxAutoSnoozes = DefaultConfiguration.MaximumAutoSnoozes; }
                        // Same null handling as the launcher filename, so an empty reminder text
                        // is kept as stored.
                        try { MorningReminderText = (string)alarmKey.GetValue("Morning Reminder Text"); if (MorningReminderText == null) { throw new Exception(); } }
                        catch { MorningReminderText = ""; }
                        // Any non-null text is accepted as the branch; only a missing or
                        // non-string value gives Release.
                        try { UpdateBranch = (string)alarmKey.GetValue("Update Branch"); if (UpdateBranch == null) { throw new Exception(); } }
                        catch { UpdateBranch = "Release"; }
                        // The range 0 to 3 covers the four UpdateCheckFrequency values, and a
                        // stored 4 falls back to OnceAWeek, which is 2.
                        try { UpdateOccurrence = (int)alarmKey.GetValue("Update Occurrence"); if (UpdateOccurrence < Minimum.UpdateOccurrence || UpdateOccurrence > Maximum.UpdateOccurrence) { throw new Exception(); } }
                        catch { UpdateOccurrence = (int)UpdateCheckFrequency.OnceAWeek; }
                        // Fade Music Time accepts 0 to 6, and a stored 7 becomes 0.
                        try { FadeMusicTime = (int)alarmKey.GetValue("Fade Music Time"); if (FadeMusicTime < Minimum.FadeMusicTime || FadeMusicTime > Maximum.FadeMusicTime) { throw new Exception(); } }
                        catch { FadeMusicTime = DefaultConfiguration.FadeMusicTime; }
                        try { SnoozeTime = (int)alarmKey.GetValue("Snooze Time"); if (SnoozeTime < Minimum.SnoozeTime || SnoozeTime > Maximum.SnoozeTime) { throw new Exception(); } }
                        catch { SnoozeTime = DefaultConfiguration.SnoozeTime; }
                        // Volume Level accepts 0 to 100, so a stored 150 becomes 100, which is
                        // also its default.
                        try { VolumeLevel = (int)alarmKey.GetValue("Volume Level"); if (VolumeLevel < Minimum.VolumeLevel || VolumeLevel > Maximum.VolumeLevel) { throw new Exception(); } }
                        catch { VolumeLevel = DefaultConfiguration.VolumeLevel; }
                        try { WindowOpacity = (int)alarmKey.GetValue("Window Opacity"); if (WindowOpacity < Minimum.WindowOpacity || WindowOpacity > Maximum.WindowOpacity) { throw new Exception(); } }
                        catch { WindowOpacity = DefaultConfiguration.WindowOpacity; }
                        // The theme, color and font values are taken as stored with no range
                        // check; negative colors read back as the same signed ints Save wrote.
                        try { ColorSchemeCurrentSelection = (int)alarmKey.GetValue("Selected Theme"); }
                        catch { ColorSchemeCurrentSelection = DefaultConfiguration.ColorSchemeCurrentSelection; }
                        try { ColorSchemeFormBackgroundColor = (int)alarmKey.GetValue("Form Background Color"); }
                        catch { ColorSchemeFormBackgroundColor = DefaultConfiguration.ColorSchemeFormBackgroundColor; }
                        try { ColorSchemeFormLargeTextColor = (int)alarmKey.GetValue("Form Alarm Time Color"); }
                        catch { ColorSchemeFormLargeTextColor = DefaultConfiguration.ColorSchemeFormLargeTextColor; }
                        try { ColorSchemeFormSmallTextColor = (int)alarmKey.GetValue("Form Small Text Color"); }
                        catch { ColorSchemeFormSmallTextColor = DefaultConfiguration.ColorSchemeFormSmallTextColor; }
                        try { ColorSchemeFormLargeTextFont = (int)alarmKey.GetValue("Form Alarm Time Font"); }
                        catch { ColorSchemeFormLargeTextFont = DefaultConfiguration.ColorSchemeFormLargeTextFont; }
                        // Each value's own catch absorbs its failure, so this close is reached
                        // whenever the key opened.
                        alarmKey.Close();
                    }
                    registryKey.Close();
                }

                // This runs even when the Alarm key was absent, passing the loaded or kept values
                // to WindowsUtils. The non-short-circuit | makes both calls run even when the
                // first returns false, and IsRestrictedUser becomes true if either call returns
                // false.
                IsRestrictedUser = !WindowsUtils.PreventWindowsUpdateRestart(PreventWindowsUpdateRestart, IsSafeMode) | !WindowsUtils.StartWithWindows(StartWithWindows, "Alarm", System.Windows.Forms.Application.ExecutablePath);
            }
            catch
            {
                // Both system-level options are switched off in memory, so a later Save would
                // store them as 0.
                IsRestrictedUser = true;
                PreventWindowsUpdateRestart = false;
                StartWithWindows = false;
            }
        }

        [ExcludeFromCodeCoverage]
        public override void Save()
        {
            // The keys are declared outside the try so that the finally block can close whichever
            // keys were opened, even after a failed write.
            RegistryKey registryKey = null, alarmKey = null;
            try
            {
                // Write access to SOFTWARE is needed; a refusal throws, the catch marks the user
                // restricted and nothing is written.
                registryKey = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
                if (registryKey != null)
                {
                    // CreateSubKey opens Alarm for writing when it exists and creates it
                    // otherwise.
                    alarmKey = registryKey.CreateSubKey("Alarm");

                    if (alarmKey != null)
                    {
                        // Names must match Load's names exactly, because a renamed value is read
                        // back as missing and replaced by its default. Flags are written as DWORD
                        // 1 or 0, which Load compares against 1.
                        alarmKey.SetValue("Allow Auto Snooze", (AllowAutoSnooze ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Allow Change Frequency", (AllowChangeFrequency ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Allow Change Opacity", (AllowChangeOpacity ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Allow Infinite Auto Snooze", (AllowInfiniteAutoSnooze ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Allow Snooze", (AllowSnooze ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Always On Top", (AlwaysOnTop ? 1 : 0), RegistryValueKind.DWord);
                        // SetValue throws on a null value, so a null launcher filename would stop
                        // the write here, leave the later values unwritten and mark the user
                        // restricted.
                        alarmKey.SetValue("Application Launcher Filename", ApplicationFilename, RegistryValueKind.String);
                        // Numbers are written with no range check; Load applies the limits when
                        // reading them back.
                        alarmKey.SetValue("Beeps Per Minute", BeepsPerMinute, RegistryValueKind.DWord);
                        alarmKey.SetValue("Check for Updates on Startup", (CheckForUpdates ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Confirm Reset", (ConfirmReset ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Confirm Silence", (ConfirmSilence ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Confirm Snooze", (ConfirmSnooze ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Display All Minute Possibilities", (DisplayAllMinutePossibilities ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Fade Music", (FadeMusic ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Fade Music Time", FadeMusicTime, RegistryValueKind.DWord);
                        alarmKey.SetValue("Focus Alarm Time", (FocusAlarmTime ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Last Update Check", LastUpdateCheck, RegistryValueKind.DWord);
                        alarmKey.SetValue("Max Auto Snoozes", MaxAutoSnoozes, RegistryValueKind.DWord);
                        alarmKey.SetValue("Minimize to Tray", (MinimizeToTray ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Morning Reminder Text", MorningReminderText, RegistryValueKind.String);
                        alarmKey.SetValue("New Song Each Time", (NewSongEachTime ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Configure Windows Update", (PreventWindowsUpdateRestart ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Randomize Playlist", (RandomizePlaylist ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Remember Screen Location", (RememberScreenLocation ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Reset Auto Snooze Count", (ResetAutoSnoozeCount ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Restore Last Time", (RestoreLastTime ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Screen Location X", ScreenLocationX, RegistryValueKind.DWord);
                        alarmKey.SetValue("Screen Location Y", ScreenLocationY, RegistryValueKind.DWord);
                        alarmKey.SetValue("Show Startup Wizard", (ShowWizard ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Snooze Time", SnoozeTime, RegistryValueKind.DWord);
                        alarmKey.SetValue("Start With Windows", (StartWithWindows ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Update Branch", UpdateBranch, RegistryValueKind.String);
                        alarmKey.SetValue("Update Occurrence", UpdateOccurrence, RegistryValueKind.DWord);
                        alarmKey.SetValue("Use 24 Hour Clock", (Use24HourClock ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Use Application Launcher", (UseApplicationLauncher ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Use Beeping As Alarm", (UseBeepingInstead ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Use Morning Reminder", (UseMorningReminder ? 1 : 0), RegistryValueKind.DWord);
                        alarmKey.SetValue("Volume Level", VolumeLevel, RegistryValueKind.DWord);
                        alarmKey.SetValue("Window Opacity", WindowOpacity, RegistryValueKind.DWord);
                        // Selected Theme holds ColorSchemeCurrentSelection, and Form Alarm Time
                        // Color and Font hold the large-text settings. Negative color ints are
                        // written as their 32-bit DWORD pattern and read back unchanged.
                        alarmKey.SetValue("Selected Theme", ColorSchemeCurrentSelection, RegistryValueKind.DWord);
                        alarmKey.SetValue("Form Background Color", ColorSchemeFormBackgroundColor, RegistryValueKind.DWord);
                        alarmKey.SetValue("Form Alarm Time Color", ColorSchemeFormLargeTextColor, RegistryValueKind.DWord);
                        alarmKey.SetValue("Form Alarm Time Font", ColorSchemeFormLargeTextFont, RegistryValueKind.DWord);
                        alarmKey.SetValue("Form Small Text Color", ColorSchemeFormSmallTextColor, RegistryValueKind.DWord);
                    }
                }
            }
            catch { IsRestrictedUser = true; }
            finally
            {
                // Closing in finally releases both keys whether the writes finished or stopped
                // partway; values written before a failure stay in the registry.
                alarmKey?.Close();
                registryKey?.Close();
            }
            // This call runs outside the try whether or not the registry writes succeeded, so an
            // exception from it reaches the caller. Unlike in Load, its return value is not used
            // and IsRestrictedUser is left as it was.
            WindowsUtils.StartWithWindows(StartWithWindows, "Alarm", System.Windows.Forms.Application.ExecutablePath);
        }
    }
}
