/*
 * Holds a compile-time fallback for every setting. RegistryConfiguration.Load applies these to its
 * number settings when a registry value is missing, has the wrong type or lies outside the Minimum
 * and Maximum limits.
 */
#region Using Directives

using BeldaLia.Alarm3.Core.Enums;

#endregion

// ReSharper disable once CheckNamespace
namespace BeldaLia.Alarm3.Core.Settings;

/// <summary>
/// Fallback values for every setting; RegistryConfiguration.Load repeats the true/false and text
/// ones as literals, so a change to those here must be made there too.
/// </summary>
public class DefaultConfiguration
{
    /// <summary>
    /// Some constant names differ from the settings they back: AllowChangeBeepFrequency backs
    /// AllowChangeFrequency, ApplicationLauncherFilename backs ApplicationFilename,
    /// RestoreLastAlarmTime backs RestoreLastTime, ShowStartupWizard backs ShowWizard, and
    /// MaximumAutoSnoozes backs MaxAutoSnoozes.
    /// </summary>
    public const bool AllowAutoSnooze = false;
    public const bool AllowChangeBeepFrequency = false;
    public const bool AllowChangeOpacity = false;
    public const bool AllowInfiniteAutoSnooze = false;
    public const string ApplicationLauncherFilename = "";
    public const bool AllowSnooze = true;
    public const bool AlwaysOnTop = false;
    /// <summary>
    /// Each number default lies within its Minimum and Maximum, for example 100 beeps per minute
    /// between 60 and 300, or a snooze time of 7 between 2 and 60.
    /// </summary>
    public const int BeepsPerMinute = 100;
    public const bool CheckForUpdates = true;
    public const bool ConfirmReset = true;
    public const bool ConfirmSilence = false;
    public const bool ConfirmSnooze = false;
    public const bool DisplayAllMinutePossibilities = false;
    public const bool FadeMusic = true;
    public const int FadeMusicTime = 0;
    public const bool FocusAlarmTime = true;
    public const int LastUpdateCheck = 0;
    public const int MaximumAutoSnoozes = 5;
    public const bool MinimizeToTray = false;
    public const string MorningReminderText = "";
    public const bool NewSongEachTime = true;
    public const bool PreventWindowsUpdateRestart = true;
    public const bool RandomizePlaylist = true;
    public const bool RememberScreenLocation = false;
    public const bool ResetAutoSnoozeCount = false;
    public const bool RestoreLastAlarmTime = false;
    public const int ScreenLocationX = 40;
    public const int ScreenLocationY = 40;
    public const bool ShowStartupWizard = false;
    public const int SnoozeTime = 7;
    public const bool StartWithWindows = false;
    public const string UpdateBranch = "Release";
    /// <summary>
    /// The cast gives the int 2, which is inside the 0 to 3 UpdateOccurrence limits.
    /// </summary>
    public const int UpdateOccurrence = (int)UpdateCheckFrequency.OnceAWeek;
    public const bool Use24HourClock = false;
    public const bool UseApplicationLauncher = false;
    public const bool UseBeepingInstead = false;
    public const bool UseMorningReminder = false;
    public const int VolumeLevel = 100;
    public const int WindowOpacity = 100;
    public const int ColorSchemeCurrentSelection = 0;
    /// <summary>
    /// The colors are kept as signed ints because Save writes them and Load reads them as DWORD
    /// values, which come back as int.
    /// </summary>
    public const int ColorSchemeFormBackgroundColor = int.MinValue;
    public const int ColorSchemeFormSmallTextColor = -2130706433;
    public const int ColorSchemeFormLargeTextColor = -2130706561;
    public const int ColorSchemeFormLargeTextFont = 0;
}
