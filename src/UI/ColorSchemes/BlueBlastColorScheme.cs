/*
 * Fixed BlueBlast scheme: hard-coded RGB background and text colors, Tahoma 8.25 pt small text and
 * DS-Digital 36 pt large text, selected by its ColorSchemeType.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
  public class BlueBlastColorScheme : UiColorScheme
  {
    public BlueBlastColorScheme()
    {
      ColorSchemeType = Enums.ColorSchemeType.BlueBlast;
      BackgroundColor = Color.FromArgb(0, 0, 128);
      SmallTextColor = Color.FromArgb(0, 128, 192);
		  SmallTextFont = CreateFont("Tahoma", 8.25f);
		  LargeTextColor = Color.FromArgb(0, 128, 255);
		  LargeTextFont = CreateFont("DS-Digital", 36);
    }
  }
}
