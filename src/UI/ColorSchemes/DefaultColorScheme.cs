/*
 * Default scheme, also ColorSchemeManager's fallback when the configuration cannot be read: white
 * background, black small text and navy DS-Digital time.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
  public class DefaultColorScheme : UiColorScheme
  {
    public DefaultColorScheme()
    {
      ColorSchemeType = Enums.ColorSchemeType.Default;
      BackgroundColor = Color.White;
      SmallTextColor = Color.Black;
      SmallTextFont = CreateFont("Tahoma", 8.25f);
      LargeTextColor = Color.Navy;
      LargeTextFont = CreateFont("DS-Digital", 36);
    }
  }
}
