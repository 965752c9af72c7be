namespace BeldaLia.Alarm3.Core
{
	public class Constants
	{
		public const string AlarmWebsite = "http://alarmclock.example/";

		public const string AppName = "Alarm";
		/// <summary>
		/// AlarmUpdater compares this to the update site's version by plain string equality, so any
		/// different server version, older or newer, is reported as an available update.
		/// </summary>
		public const string AppVersion = "3.5.19";
		public const string AppVersionAssembly = "3.6.*";
		public const string AppCopyright = "Copyright 2005-2016 Jordan Ellis";
		public const string AppCompany = "Jordan Ellis";

		/// <summary>
		/// Each Configuration* constant names one setting of the Configuration class. Several
		/// strings differ from the property they pair with, e.g.
		/// ConfigurationPreventWindowsUpdateRestart holds "Configure Windows Update" and
		/// ConfigurationRestoreLastAlarmTime holds "Restore Last Time", so match them by value, not
		/// by constant name.
		/// </summary>
		public const string ConfigurationAllowAutoSnooze = "Allow Auto Snooze";
		public const string ConfigurationAllowChangeBeepFrequency = "Allow Change Frequency";
		public const string ConfigurationAllowChangeOpacity = "Allow Change Opacity";
		public const string ConfigurationAllowInfiniteAutoSnooze = "Allow Infinite Auto Snooze";
		public const string ConfigurationAllowSnooze = "Allow Snooze";
		public const string ConfigurationAlwaysOnTop = "Always On Top";
		public const string ConfigurationApplicationLauncherFilename = "Application Launcher Filename";
		public const string ConfigurationBeepsPerMinute = "Beeps Per Minute";
		public const string ConfigurationCheckForUpdates = "Check for Updates on Startup";
		public const string ConfigurationColorSchemeCurrentSelection = "Selected Theme";
		public const string ConfigurationColorSchemeFormBackgroundColor = "Form Background Color";
		public const string ConfigurationColorSchemeFormLargeTextColor = "Form Alarm Time Color";
		public const string ConfigurationColorSchemeFormLargeTextFont = "Form Alarm Time Font";
		public const string ConfigurationColorSchemeFormSmallTextColor = "Form Small Text Color";
		public const string ConfigurationConfirmReset = "Confirm Reset";
		public const string ConfigurationConfirmSilence = "Confirm Silence";
		public const string ConfigurationConfirmSnooze = "Confirm Snooze";
		public const string ConfigurationDisplayAllMinutes = "Display All Minute Possibilities";
		public const string ConfigurationFadeMusic = "Fade Music";
		public const string ConfigurationFadeMusicValue = "Fade Music Time";
		public const string ConfigurationFocusAlarmTime = "Focus Alarm Time";
		/// <summary>
		/// Pairs with Configuration.LastUpdateCheck, which holds the day count from
		/// AlarmUpdater.CreateUpdateTimeID rather than a timestamp.
		/// </summary>
		public const string ConfigurationLastUpdateCheck = "Last Update Check";
		public const string ConfigurationMaximumAutoSnoozes = "Max Auto Snoozes";
		public const string ConfigurationMinimizeToTray = "Minimize to Tray";
		public const string ConfigurationMorningReminderText = "Morning Reminder Text";
		public const string ConfigurationNewSongEachTime = "New Song Each Time";
		public const string ConfigurationPreventWindowsUpdateRestart = "Configure Windows Update";
		public const string ConfigurationRandomizePlaylist = "Randomize Playlist";
		public const string ConfigurationRememberScreenLocation = "Remember Screen Location";
		public const string ConfigurationResetAutoSnoozeCount = "Reset Auto Snooze Count";
		public const string ConfigurationRestoreLastAlarmTime = "Restore Last Time";
		public const string ConfigurationRetainFocus = "Retain Focus";
		public const string ConfigurationSavedAlarmTime = "Saved Time";
		public const string ConfigurationScreenLocationX = "Screen Location X";
		public const string ConfigurationScreenLocationY = "Screen Location Y";
		public const string ConfigurationShowWizard = "Show Startup Wizard";
		public const string ConfigurationSnoozeTime = "Snooze Time";
		public const string ConfigurationStartWithWindows = "Start With Windows";
		public const string ConfigurationUpdateBranch = "Update Branch";
		public const string ConfigurationUpdateOccurrence = "Update Occurrence";
		public const string ConfigurationUse24HourClock = "Use 24 Hour Clock";
		public const string ConfigurationUseApplicationLauncher = "Use Application Launcher";
		public const string ConfigurationUseBeepingInstead = "Use Beeping As Alarm";
		public const string ConfigurationUseMorningReminder = "Use Morning Reminder";
		public const string ConfigurationVolumeLevel = "Volume Level";
		public const string ConfigurationWindowOpacity = "Window Opacity";

		/// <summary>
		/// Filters use the Windows Forms file-dialog format: display text, a pipe, then the
		/// semicolon-separated patterns.
		/// </summary>
		public const string MediaBrowseFilter = "Audio Files (*.mp3; *.wma; *.wav)|*.mp3;*.wma;*.wav";
		public const string MediaPlaylistFilename = "alrm.playlist";

		public const string ApplicationBrowseFilter = "Executable Files (*.exe)|*.exe";

		public const string MessageCouldNotSavePlaylist = "Could not save playlist.";
		public const string MessageErrorSavingPlaylist = "Error Saving Playlist";

		public const string UpdateLocalFolder = "Updates";
		/// <summary>
		/// AlarmUpdater fills {0} with the configured update branch. If the ALARM_UPDATE_SITE
		/// environment variable is set, it replaces this whole string. A replacement without {0}
		/// drops the branch from the address, and one with {1} or higher makes string.Format throw.
		/// </summary>
		public const string UpdateSiteAddressFormat = "https://api.alarmclock.example/Update/v1/Alarm/Windows/{0}";
	}
}
