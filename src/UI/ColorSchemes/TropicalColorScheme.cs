/*
 * Tropical scheme: constant RGB colors for background, small text and large text, with Tahoma 8.25
 * pt and DS-Digital 36 pt fonts, built on demand by ColorSchemeManager.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
  public class TropicalColorScheme : UiColorScheme
  {
      public TropicalColorScheme()
      {
          ColorSchemeType = Enums.ColorSchemeType.Tropical;
          BackgroundColor = Color.FromArgb(128, 0, 128);
          SmallTextColor = Color.FromArgb(255, 255, 0);
          SmallTextFont = CreateFont("Tahoma", 8.25f);
          LargeTextColor = Color.FromArgb(255, 128, 0);
          LargeTextFont = CreateFont("DS-Digital", 36);
      }
  }
}
