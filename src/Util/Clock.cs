using System;

namespace BeldaLia.Util
{
    /// <summary>
    /// The one source of the current time for the alarm, the playlist and the update check.
    /// </summary>
    public static class Clock
    {
        public static DateTime Now => DateTime.Now;
    }
}
