// ReSharper disable once CheckNamespace
namespace BeldaLia.Alarm3.Core.Enums
{
    /// <summary>
    /// Alarm lifecycle states.
    /// </summary>
    public enum AlarmState
    {
        NotSet,
        Set,
        GoingOff,
        Silenced
    }
}
