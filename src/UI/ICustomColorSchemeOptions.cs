/*
 * Holds the colors chosen for a custom scheme as Color values and the large-text font as an int.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI
{
    public interface ICustomColorSchemeOptions
    {
        Color SelectedBackgroundColor { get; set; }
        Color SelectedLargeTextColor { get; set; }
        Color SelectedSmallTextColor { get; set; }

        int SelectedLargeTextFont { get; set; }
    }
}
