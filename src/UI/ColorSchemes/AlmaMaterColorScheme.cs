/*
 * Fixed AlmaMater scheme with hard-coded RGB colors, Tahoma 8.25 pt small text and DS-Digital 36
 * pt time text. ColorSchemeManager builds it by reflection.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
    public class AlmaMaterColorScheme : UiColorScheme
    {
        public AlmaMaterColorScheme()
        {
            ColorSchemeType = Enums.ColorSchemeType.AlmaMater;
            BackgroundColor = Color.FromArgb(0, 0, 0);
            SmallTextColor = Color.FromArgb(255, 255, 255);
            SmallTextFont = CreateFont("Tahoma", 8.25f);
            LargeTextColor = Color.FromArgb(255, 128, 0);
            LargeTextFont = CreateFont("DS-Digital", 36);
        }
    }
}
