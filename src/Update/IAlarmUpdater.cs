/*
 * Update checks that both take the configuration: one answers whether a check is needed, the other
 * returns the check's details.
 */
using BeldaLia.Alarm3.Core.Settings;

namespace BeldaLia.Alarm3.Core.Update
{
    public interface IAlarmUpdater
    {
        bool IsUpdateCheckNeeded(IConfiguration config);

        IUpdateCheckDetails IsUpdateAvailable(IConfiguration config);
    }
}
