/*
 * Accepts a path as playable only when it is non-empty, exists on disk and ends in .mp3, .wma or
 * .wav in any letter case, so "b.MP3" passes.
 */
using System;
using System.IO;
using System.Linq;

namespace BeldaLia.Util
{
    public static class MediaUtils
    {
        /// <summary>
        /// The extensions of Constants.MediaBrowseFilter, the files the app plays.
        /// </summary>
        private static readonly string[] MediaExtensions = { ".mp3", ".wma", ".wav" };

        public static bool IsValidMediaFile(string filename)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
            {
                return false;
            }

            return MediaExtensions.Any(extension => filename.EndsWith(extension, StringComparison.OrdinalIgnoreCase));
        }
    }
}
