/*
 * Declares a settings contract with three run-mode flags, then alarm, snooze, update, window and
 * color scheme options, then Load, Save and SetDefaults. Every property has both get and set, so
 * callers can change values in memory and call Save separately. IAlarmUpdater takes this interface
 * as the input to both of its update-check methods.
 */
using System;

namespace BeldaLia.Alarm3.Core.Settings
{
    public interface IConfiguration
    {
        Boolean IsInitialStartup { get; set; }
        Boolean IsRestrictedUser { get; set; }
        Boolean IsSafeMode { get; set; }

        Boolean AllowAutoSnooze { get; set; }
        Boolean AllowChangeFrequency { get; set; }
        Boolean AllowChangeOpacity { get; set; }
        Boolean AllowInfiniteAutoSnooze { get; set; }
        Boolean AllowSnooze { get; set; }
        Boolean AlwaysOnTop { get; set; }
        String ApplicationFilename { get; set; }
        Int32 BeepsPerMinute { get; set; }
        Boolean CheckForUpdates { get; set; }
        Boolean ConfirmReset { get; set; }
        Boolean ConfirmSilence { get; set; }
        Boolean ConfirmSnooze { get; set; }
        Boolean DisplayAllMinutePossibilities { get; set; }
        Boolean FadeMusic { get; set; }
        Int32 FadeMusicTime { get; set; }
        Boolean FocusAlarmTime { get; set; }
        /// <summary>
        /// This is an Int32 rather than a DateTime, so any time kept here has to be encoded as a
        /// number.
        /// </summary>
        Int32 LastUpdateCheck { get; set; }
        Int32 MaxAutoSnoozes { get; set; }
        Boolean MinimizeToTray { get; set; }
        String MorningReminderText { get; set; }
        Boolean NewSongEachTime { get; set; }
        Boolean PreventWindowsUpdateRestart { get; set; }
        Boolean RandomizePlaylist { get; set; }
        Boolean RememberScreenLocation { get; set; }
        Boolean ResetAutoSnoozeCount { get; set; }
        Boolean RestoreLastTime { get; set; }
        Int32 ScreenLocationX { get; set; }
        Int32 ScreenLocationY { get; set; }
        Boolean ShowWizard { get; set; }
        Int32 SnoozeTime { get; set; }
        Boolean StartWithWindows { get; set; }
        String UpdateBranch { get; set; }
        Int32 UpdateOccurrence { get; set; }
        Boolean Use24HourClock { get; set; }
        Boolean UseApplicationLauncher { get; set; }
        Boolean UseBeepingInstead { get; set; }
        Boolean UseMorningReminder { get; set; }
        Int32 VolumeLevel { get; set; }
        Int32 WindowOpacity { get; set; }

        /// <summary>
        /// All color scheme entries are Int32, so colors and the font choice are held as numbers
        /// here, unlike the Color values in the UI interfaces.
        /// </summary>
        Int32 ColorSchemeCurrentSelection { get; set; }
        Int32 ColorSchemeFormBackgroundColor { get; set; }
        Int32 ColorSchemeFormSmallTextColor { get; set; }
        Int32 ColorSchemeFormLargeTextColor { get; set; }
        Int32 ColorSchemeFormLargeTextFont { get; set; }

        /// <summary>
        /// All three take no arguments and return nothing, so any outcome can only show through the
        /// properties or through exceptions.
        /// </summary>
        void Load();
        void Save();
        void SetDefaults();
    }
}
