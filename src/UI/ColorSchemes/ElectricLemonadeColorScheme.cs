/*
 * ElectricLemonade scheme: one hard-coded RGB color for both text sizes over a fixed background,
 * with Tahoma 8.25 pt and DS-Digital 36 pt fonts.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
  public class ElectricLemonadeColorScheme : UiColorScheme
  {
    public ElectricLemonadeColorScheme()
    {
      ColorSchemeType = Enums.ColorSchemeType.ElectricLemonade;
      BackgroundColor = Color.FromArgb(255, 0, 128);
      SmallTextColor = Color.FromArgb(255, 255, 0);
      SmallTextFont = CreateFont("Tahoma", 8.25f);
      LargeTextColor = Color.FromArgb(255, 255, 0);
      LargeTextFont = CreateFont("DS-Digital", 36);
    }
  }
}
