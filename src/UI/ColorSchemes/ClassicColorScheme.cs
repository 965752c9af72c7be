/*
 * Classic scheme: a Color.Black background, LightCyan for both text sizes, and Tahoma for both
 * fonts, with 20.25 pt large text instead of DS-Digital.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
  public class ClassicColorScheme : UiColorScheme
  {
    public ClassicColorScheme()
    {
      ColorSchemeType = Enums.ColorSchemeType.Classic;
      BackgroundColor = Color.Black;
      SmallTextColor = Color.LightCyan;
      SmallTextFont = CreateFont("Tahoma", 8.25f);
      LargeTextColor = Color.LightCyan;
      LargeTextFont = CreateFont("Tahoma", 20.25f);
    }
  }
}
