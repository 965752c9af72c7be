/*
 * Lets a caller pass a volume level, as an int, to a form.
 */
namespace BeldaLia.Alarm3.Core.UI
{
    public interface IVolumeAdjustableForm
    {
        void SetMediaVolume(int volumeLevel);
    }
}
