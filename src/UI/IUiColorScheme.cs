/*
 * Read-only view of a color scheme: its type, three colors and two fonts, with no setters.
 */
using System.Drawing;

using BeldaLia.Alarm3.Core.Enums;

namespace BeldaLia.Alarm3.Core.UI
{
    public interface IUiColorScheme
    {
        ColorSchemeType ColorSchemeType { get; }

        Color BackgroundColor { get; }
        Color SmallTextColor { get; }
        Color LargeTextColor { get; }

        Font SmallTextFont { get; }
        Font LargeTextFont { get; }
    }
}
