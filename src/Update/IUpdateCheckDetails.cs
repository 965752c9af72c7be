/*
 * Result of an update check: availability and error flags, plus version, release date, installer
 * and release-notes URLs, save-as filename and a SHA-256 checksum.
 */
using System;

namespace BeldaLia.Alarm3.Core.Update
{
    public interface IUpdateCheckDetails
    {
        bool IsAvailable { get; set; }
        bool ErrorOccurred { get; set; }
        String Version { get; set; }
        DateTime ReleaseDate { get; set; }
        String InstallerUrl { get; set; }
        String ReleaseNotesUrl { get; set; }
        String SaveAsFilename { get; set; }
        String Sha256Checksum { get; set; }
    }
}
