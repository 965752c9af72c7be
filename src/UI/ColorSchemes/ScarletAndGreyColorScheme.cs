/*
 * ScarletAndGrey scheme: hard-coded RGB background and text colors, Tahoma 8.25 pt small text and
 * DS-Digital 36 pt large text; no setting changes it.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
  public class ScarletAndGreyColorScheme : UiColorScheme
  {
      public ScarletAndGreyColorScheme()
      {
        ColorSchemeType = Enums.ColorSchemeType.ScarletAndGrey;
        BackgroundColor = Color.FromArgb(100, 0, 0);
        SmallTextColor = Color.FromArgb(192, 192, 192);
        SmallTextFont = CreateFont("Tahoma", 8.25f);
        LargeTextColor = Color.FromArgb(128, 128, 128);
        LargeTextFont = CreateFont("DS-Digital", 36);
      }
  }
}
