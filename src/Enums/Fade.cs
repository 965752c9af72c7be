/*
 * Seven fade lengths, from five seconds to one minute, with values 0 to 6.
 */
namespace BeldaLia.Alarm3.Core.Enums
{
    public enum Fade
    {
        FiveSeconds,
        TenSeconds,
        FifteenSeconds,
        TwentySeconds,
        ThirtySeconds,
        FortyFiveSeconds,
        OneMinute
    }
}
