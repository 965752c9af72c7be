/*
 * DarkNight scheme: a black background, two hard-coded RGB text colors, Tahoma 8.25 pt small text
 * and DS-Digital 36 pt large text.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
  public class DarkNightColorScheme : UiColorScheme
  {
    public DarkNightColorScheme()
    {
      ColorSchemeType = Enums.ColorSchemeType.DarkNight;
      BackgroundColor = Color.FromArgb(0, 0, 0);
      SmallTextColor = Color.FromArgb(157, 0, 157);
      SmallTextFont = CreateFont("Tahoma", 8.25f);
      LargeTextColor = Color.FromArgb(122, 0, 125);
      LargeTextFont = CreateFont("DS-Digital", 36);
    }
  }
}
