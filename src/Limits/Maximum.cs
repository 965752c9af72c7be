/*
 * Inclusive upper bounds checked by RegistryConfiguration.Load; a stored number above its bound is
 * replaced by that setting's default.
 */
namespace BeldaLia.Alarm3.Core.Limits
{
    public static class Maximum
    {
        public const int BeepsPerMinute = 300;
        public const int FadeMusicTime = 6;
        public const int MaxAutoSnoozes = 9;
        public const int SnoozeTime = 60;
        public const int UpdateOccurrence = 3;
        public const int VolumeLevel = 100;
        public const int WindowOpacity = 100;
    }
}
