/*
 * Inclusive lower bounds paired with Maximum; for example, Load replaces a stored Snooze Time
 * below 2 with 7.
 */
namespace BeldaLia.Alarm3.Core.Limits
{
    public static class Minimum
    {
        public const int BeepsPerMinute = 60;
        public const int FadeMusicTime = 0;
        public const int MaxAutoSnoozes = 1;
        public const int SnoozeTime = 2;
        public const int UpdateOccurrence = 0;
        public const int VolumeLevel = 0;
        public const int WindowOpacity = 10;
    }
}
