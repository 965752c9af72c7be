/*
 * Decides when to ask the update site about a new version, and makes that request.
 * IsUpdateCheckNeeded compares today's day count from CreateUpdateTimeID with the count saved in
 * LastUpdateCheck. IsUpdateAvailable downloads JSON for the configured branch, stamps the new day
 * count and turns the reply into UpdateCheckDetails.
 */
using System;
using System.Net;
using Newtonsoft.Json;
using BeldaLia.Alarm3.Core.Settings;
using BeldaLia.Util;

namespace BeldaLia.Alarm3.Core.Update
{
	public class AlarmUpdater : IAlarmUpdater
	{
		public bool IsUpdateCheckNeeded(IConfiguration config)
		{
			var curValue = CreateUpdateTimeID();
			if (config.IsInitialStartup) return false;
			if (!config.CheckForUpdates) return false;
			// 0 always checks; 1, 2 and 3 need at least 1, 7 or 30 days since the last check; any
			// other value never checks. E.g. last check 15000, today 15006, setting 2: 6 < 7, so
			// no check.
			switch (config.UpdateOccurrence)
			{
				case 0:
					break;
				case 1:
					if (curValue - config.LastUpdateCheck < 1) return false;
					break;
				case 2:
					if (curValue - config.LastUpdateCheck < 7) return false;
					break;
				case 3:
					if (curValue - config.LastUpdateCheck < 30) return false;
					break;
				default:
					return false;
			}

			return true;
		}

		/// <summary>
		/// Determines if there is an update available by querying the Update Site.
		/// </summary>
		/// <returns>UpdateCheckDetails</returns>
		public IUpdateCheckDetails IsUpdateAvailable(IConfiguration config)
		{
			var checkDetails = new UpdateCheckDetails();
			try
			{
				string updateDetailsJson;
				using (var client = new WebClient())
				{
					updateDetailsJson =
						client.DownloadString(
							string.Format(Environment.GetEnvironmentVariable("ALARM_UPDATE_SITE") ?? Constants.UpdateSiteAddressFormat, ConfigurationSingleton.Instance.UpdateBranch));
				}

				// The stamp is set only after the download succeeds, so a failed request is not
				// recorded as a check. It goes to ConfigurationSingleton.Instance rather than the
				// config argument, and nothing is saved here.
				ConfigurationSingleton.Instance.LastUpdateCheck = CreateUpdateTimeID();

				var updateCheckDetails = JsonConvert.DeserializeObject<UpdateCheckDetails>(updateDetailsJson);
				// A null reply or a missing Version gives a result with IsAvailable false and
				// ErrorOccurred false.
				if ((updateCheckDetails != null) && (!string.IsNullOrEmpty(updateCheckDetails.Version)))
				{
					updateCheckDetails.IsAvailable = !Constants.AppVersion.Equals(updateCheckDetails.Version);
					checkDetails = updateCheckDetails;
				}
				else
				{
					checkDetails.IsAvailable = false;
				}
			}
			catch (Exception)
			{
				// Any exception, from the network, string.Format or JSON parsing, returns the
				// empty details with ErrorOccurred set.
				checkDetails.ErrorOccurred = true;
			}

			return checkDetails;
		}

		private bool IsLatestVersionNewer(string version)
		{
			return true;
		}

		/// <summary>
		/// Approximate day number: 365 per year since 1980, plus the full months before this one
		/// with February counted as 28, plus the day. For month 3, day 10 of year Y: (Y−1980)·365 +
		/// 31 + 28 + 10. Because every year counts 365, the last day of one year and the first of
		/// the next still differ by 1.
		/// </summary>
		private int CreateUpdateTimeID()
		{
			int daysInThisMonthThisYear = 0;

			var currSeed = (Clock.Now.Year - 1980) * 365;


			for (var month = Clock.Now.Month - 1; month > 0; month--)
			{
				switch (month)
				{
					case 1:
					case 3:
					case 5:
					case 7:
					case 8:
					case 10:
						daysInThisMonthThisYear = 31;
						break;
					case 2:
						daysInThisMonthThisYear = 28; //Ignoring leap years
						break;
					case 4:
					case 6:
					case 9:
					case 11:
						daysInThisMonthThisYear = 30;
						break;
				}

				currSeed += daysInThisMonthThisYear;
			}

			currSeed += Clock.Now.Day;

			return currSeed;
		}
	}
}
