/*
 * Abstract settings model behind IConfiguration, with one public property per option. Load and
 * Save are left to a subclass; ConfigurationFactory supplies RegistryConfiguration. SetDefaults
 * overwrites the user-facing options with fixed values or DefaultConfiguration values, then
 * applies StartWithWindows through WindowsUtils, so it has an effect outside this object. The int
 * color properties hold an enum number and packed ARGB values, which CustomColorScheme turns into
 * colors.
 */
using System.Windows.Forms;
using BeldaLia.Util;

namespace BeldaLia.Alarm3.Core.Settings
{
  public abstract class Configuration : IConfiguration
  {
    #region Properties

    /// <summary>
    /// These three are run-time state rather than options, and SetDefaults does not touch them.
    /// </summary>
    public bool IsInitialStartup { get; set; }
    public bool IsRestrictedUser { get; set; }
    public bool IsSafeMode { get; set; }

    public bool AllowAutoSnooze { get; set; }
    public bool AllowChangeFrequency { get; set; }
    public bool AllowChangeOpacity { get; set; }
    public bool AllowInfiniteAutoSnooze { get; set; }
    public bool AllowSnooze { get; set; }
    public bool AlwaysOnTop { get; set; }
    public string ApplicationFilename { get; set; }
    public int BeepsPerMinute { get; set; }
    public bool CheckForUpdates { get; set; }
    public bool ConfirmReset { get; set; }
    public bool ConfirmSilence { get; set; }
    public bool ConfirmSnooze { get; set; }
    public bool DisplayAllMinutePossibilities { get; set; }
    public bool FadeMusic { get; set; }
    public int FadeMusicTime { get; set; }
    public bool FocusAlarmTime { get; set; }
    /// <summary>
    /// Holds a day count from AlarmUpdater.CreateUpdateTimeID, not a timestamp. SetDefaults leaves
    /// it unchanged, so resetting does not trigger an update check.
    /// </summary>
    public int LastUpdateCheck { get; set; }
    public int MaxAutoSnoozes { get; set; }
    public bool MinimizeToTray { get; set; }
    public string MorningReminderText { get; set; }
    public bool NewSongEachTime { get; set; }
    public bool PreventWindowsUpdateRestart { get; set; }
    public bool RandomizePlaylist { get; set; }
    public bool RememberScreenLocation { get; set; }
    public bool ResetAutoSnoozeCount { get; set; }
    public bool RestoreLastTime { get; set; }
    public int ScreenLocationX { get; set; }
    public int ScreenLocationY { get; set; }
    public bool ShowWizard { get; set; }
    public int SnoozeTime { get; set; }
    public bool StartWithWindows { get; set; }
		/// <summary>
		/// This is the only property with an initializer, and SetDefaults does not reset it, so it
		/// keeps DefaultConfiguration.UpdateBranch unless it is set.
		/// </summary>
		public string UpdateBranch { get; set; } = DefaultConfiguration.UpdateBranch;
    public int UpdateOccurrence { get; set; }
    public bool Use24HourClock { get; set; }
    public bool UseApplicationLauncher { get; set; }
    public bool UseBeepingInstead { get; set; }
    public bool UseMorningReminder { get; set; }
    public int VolumeLevel { get; set; }
    public int WindowOpacity { get; set; }

    public int ColorSchemeCurrentSelection { get; set; }
    public int ColorSchemeFormBackgroundColor { get; set; }
    public int ColorSchemeFormSmallTextColor { get; set; }
    public int ColorSchemeFormLargeTextColor { get; set; }
    /// <summary>
    /// CustomColorScheme maps 0 to DS-Digital 36 pt and any other value to Tahoma 20.25 pt.
    /// </summary>
    public int ColorSchemeFormLargeTextFont { get; set; }

    #endregion

    /// <summary>
    /// Subclasses decide where settings live. SetDefaults does not call Save, so the defaults
    /// persist only if a caller saves afterwards.
    /// </summary>
    public abstract void Load();
    public abstract void Save();
    #region Public Functions

    public void SetDefaults()
		{
			AllowAutoSnooze = false;
			AllowChangeFrequency = false;
			AllowChangeOpacity = false;
			AllowInfiniteAutoSnooze = false;
			AllowSnooze = true;
			AlwaysOnTop = false;
			ApplicationFilename = "";
			BeepsPerMinute = DefaultConfiguration.BeepsPerMinute;
			CheckForUpdates = true;
			ConfirmReset = true;
			ConfirmSilence = false;
			ConfirmSnooze = false;
			DisplayAllMinutePossibilities = false;
			FadeMusic = true;
			FadeMusicTime = DefaultConfiguration.FadeMusicTime;
			MaxAutoSnoozes = DefaultConfiguration.MaximumAutoSnoozes;
			MinimizeToTray = false;
			MorningReminderText = "";
			NewSongEachTime = true;
			PreventWindowsUpdateRestart = true;
			RandomizePlaylist = true;
			RememberScreenLocation = false;
			ResetAutoSnoozeCount = false;
			RestoreLastTime = false;
			ScreenLocationX = DefaultConfiguration.ScreenLocationX;
			ScreenLocationY = DefaultConfiguration.ScreenLocationY;
			SnoozeTime = DefaultConfiguration.SnoozeTime;
			StartWithWindows = false;
			UpdateOccurrence = DefaultConfiguration.UpdateOccurrence;
			Use24HourClock = false;
			UseApplicationLauncher = false;
			UseBeepingInstead = false;
			UseMorningReminder = false;
			VolumeLevel = DefaultConfiguration.VolumeLevel;
			WindowOpacity = DefaultConfiguration.WindowOpacity;
      ColorSchemeCurrentSelection = DefaultConfiguration.ColorSchemeCurrentSelection;
      // Assigned directly rather than from DefaultConfiguration; CustomColorScheme passes it
      // unchanged to Color.FromArgb.
      ColorSchemeFormBackgroundColor = int.MinValue;
      ColorSchemeFormLargeTextColor = DefaultConfiguration.ColorSchemeFormLargeTextColor;
      ColorSchemeFormLargeTextFont = DefaultConfiguration.ColorSchemeFormLargeTextFont;
      ColorSchemeFormSmallTextColor = DefaultConfiguration.ColorSchemeFormSmallTextColor;

      //Go ahead and set the app to run at startup if we should
      WindowsUtils.StartWithWindows(StartWithWindows, Constants.AppName, Application.ExecutablePath);
	  }
		#endregion
	}
}
