/*
 * Update check schedules, with values 0 to 3, matching the UpdateOccurrence limits.
 */
namespace BeldaLia.Alarm3.Core.Enums
{
    public enum UpdateCheckFrequency
    {
        EachStartup,
        OnceADay,
        OnceAWeek,
        OnceAMonth
    }
}
