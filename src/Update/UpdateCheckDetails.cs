/*
 * Carries the result of one update check: the server's release fields, filled through the setters
 * by JSON deserialization, plus IsAvailable and ErrorOccurred, which AlarmUpdater sets. The
 * constructor gives each string an empty value, so fields missing from the JSON stay empty rather
 * than null.
 */
using System;

namespace BeldaLia.Alarm3.Core.Update
{
	public class UpdateCheckDetails : IUpdateCheckDetails
	{
		public UpdateCheckDetails()
		{
			IsAvailable = false;
			ErrorOccurred = false;
			Version = string.Empty;
			ReleaseDate = new DateTime();
			InstallerUrl = string.Empty;
			ReleaseNotesUrl = string.Empty;
			SaveAsFilename = string.Empty;
			Sha256Checksum = string.Empty;
		}

		public bool IsAvailable { get; set; }
		public bool ErrorOccurred { get; set; }
		public string Version { get; set; }
		public DateTime ReleaseDate { get; set; }
		public string InstallerUrl { get; set; }
		public string ReleaseNotesUrl { get; set; }
		public string SaveAsFilename { get; set; }
		public string Sha256Checksum { get; set; }
	}
}
