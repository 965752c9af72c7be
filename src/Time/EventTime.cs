/*
 * Holds one time of day as an hour in 24-hour form (0–23) plus a minute, and converts it to and
 * from 12-hour input and display. QualifiedHour and ToString read the 12/24-hour choice from
 * ConfigurationSingleton.Instance on each call, while SetTime takes it as a parameter. The time
 * can be compared with Clock.Now, advanced by minutes, and stored as an "HH:mm" string under
 * HKCU\SOFTWARE\Alarm, with the value name supplied by the caller.
 */
using System;
using Microsoft.Win32;
using BeldaLia.Alarm3.Core.Settings;
using BeldaLia.Util;

namespace BeldaLia.Alarm3.Core.Time
{
	//This class is usually used to represent the alarm time.
	public class EventTime
	{
		private int _hour;
		private int _minute;

		public EventTime()
		{
		}

		public int StoredHour => _hour;
	    /// <summary>
	    /// Hour for 12-hour display: stored 0 shows as 12, 13 as 1, and 12 stays 12. Pair it with
	    /// TimeOfDay for the suffix.
	    /// </summary>
	    public int QualifiedHour
	    {
	        get
	        {
	            if (ConfigurationSingleton.Instance.Use24HourClock)
	                return _hour;
	            if (_hour == 0)
	                return 12;
	            return _hour > 12 ? _hour - 12 : _hour;
	        }
	    }

	    public string TimeOfDay => _hour >= 12 ? "PM" : "AM";
	    public int Minute
	    {
	        get { return _minute; }
	        private set { _minute = value; }
	    }

	    public int AutoSnoozeCount { get; set; }

	    /// <summary>
	    /// True for the whole matching minute: both hour and minute must equal Clock.Now's, and
	    /// seconds are ignored.
	    /// </summary>
	    public bool IsSounding()
		    {
			    if (_hour == Clock.Now.Hour)
			    {
				    return Minute == Clock.Now.Minute;
			    }

			    return false;
		    }
		public void SyncToCurrentTime()
		{
			_hour = Clock.Now.Hour;
			Minute = Clock.Now.Minute;
		}

		public override string ToString()
		{
			if (ConfigurationSingleton.Instance.Use24HourClock)
			{
				return $"{_hour.ToString().PadLeft(2, '0')}:{Minute.ToString().PadLeft(2, '0')}";
			}

			var twelveHour = _hour;
			var timeOfDay = "AM";

			if (twelveHour >= 12) timeOfDay = "PM";

			if (twelveHour == 0)
				twelveHour = 12;
			else if (twelveHour > 12) twelveHour = twelveHour - 12;
			return $"{twelveHour}:{Minute.ToString().PadLeft(2, '0')} {timeOfDay}";
		}

		/// <summary>
		/// In 12-hour mode, hour is taken as 1–12 and mapped to 24-hour form: 12 AM becomes 0, 3 PM
		/// becomes 15, 12 PM stays 12. A timeOfDay other than exactly "AM" or "PM" leaves the hour
		/// as given.
		/// </summary>
		public void SetTime(bool _24hr, int hour, int minute, string timeOfDay)
		{
			_hour = hour;
			Minute = minute;
			if (_24hr) return;
			if ((hour == 12) && (timeOfDay == "AM"))
				_hour = 0;
			else if ((hour < 12) && (timeOfDay == "PM"))
				_hour = hour + 12;
		}

		/// <summary>
		/// Carries overflowing minutes into the hour and wraps past midnight. E.g. 23:50 plus 15
		/// gives minute 65, then minute 5 with hour 24, which wraps to 0:05.
		/// </summary>
		public void AddMinutes(int _minutes)
		{
			Minute += _minutes;

			while (Minute > 59)
			{
				Minute -= 60;
				_hour++;
				if (_hour >= 24) _hour -= 24;
			}
		}


		/// <summary>
		/// Expects at least five characters, with the hour in characters 1–2 and the minute in 4–5,
		/// as SaveToRegistry writes them. A missing value (null), a short string, a non-numeric
		/// part or an out-of-range time throws inside the try. The method then returns false and
		/// leaves the current time untouched. CreateSubKey opens the Alarm key or creates it.
		/// </summary>
		public bool LoadFromRegistry(string _keyName)
		{
			//This function loads stored alarm time
			RegistryKey softwareKey = null, alarmSubKey = null;
			string tryTime;

			try
			{
				softwareKey = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
				alarmSubKey = softwareKey.CreateSubKey("Alarm");
				tryTime = (string)alarmSubKey.GetValue(_keyName);


				if (tryTime.Length < 5)
					throw new FormatException(Clock.Now + " : EventTime.LoadFromRegistry() : Saved Time was an Invalid Length");


				var hour = Convert.ToInt32(tryTime.Substring(0, 2));
				var minute = Convert.ToInt32(tryTime.Substring(3, 2));

				if ((hour < 0) || (hour > 23) || (minute < 0) || (minute > 59)) throw new ArgumentOutOfRangeException(Clock.Now + " : EventTime.LoadFromRegistry() : Invalid Saved Time");
				_hour = hour;
				_minute = minute;
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				alarmSubKey?.Close();
				softwareKey?.Close();
			}
		}

		/// <summary>
		/// Blanks the value rather than deleting it; LoadFromRegistry then rejects the empty string
		/// by its length. Failures are ignored.
		/// </summary>
		public void ClearSavedTime(string _keyName)
		{
			RegistryKey softwareKey = null, alarmSubKey = null;

			try
			{
				softwareKey = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
				alarmSubKey = softwareKey.CreateSubKey("Alarm");
				alarmSubKey.SetValue(_keyName, "", RegistryValueKind.String);
			}
			catch
			{
			}
			finally
			{
				alarmSubKey?.Close();
				softwareKey?.Close();
			}
		}

		/// <summary>
		/// Writes the 24-hour form zero-padded, e.g. 7:05 PM is stored as "19:05", the layout
		/// LoadFromRegistry parses.
		/// </summary>
		public bool SaveToRegistry(string _keyName)
		{
			RegistryKey softwareKey = null, alarmSubKey = null;

			try
			{
				softwareKey = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
				alarmSubKey = softwareKey.CreateSubKey("Alarm");
					alarmSubKey.SetValue(_keyName,
						$"{_hour.ToString().PadLeft(2, '0')}:{Minute.ToString().PadLeft(2, '0')}", RegistryValueKind.String);
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				alarmSubKey?.Close();
				softwareKey?.Close();
			}
		}
	}
}
