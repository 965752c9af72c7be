/*
 * PurpleHaze scheme whose fixed RGB colors and Tahoma and DS-Digital fonts are set in the
 * parameterless constructor that ColorSchemeManager calls by reflection.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
  public class PurpleHazeColorScheme : UiColorScheme
  {
    public PurpleHazeColorScheme()
    {
       ColorSchemeType = Enums.ColorSchemeType.PurpleHaze;
       BackgroundColor = Color.FromArgb(85, 0, 85);
       SmallTextColor = Color.FromArgb(156, 50, 220);
       SmallTextFont = CreateFont("Tahoma", 8.25f);
       LargeTextColor = Color.FromArgb(176, 0, 176);
       LargeTextFont = CreateFont("DS-Digital", 36);
    }
  }
}
