/*
 * Melvotro scheme with separate hard-coded RGB colors for background, small text and large text;
 * the fonts are Tahoma 8.25 pt and DS-Digital 36 pt.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
  public class MelvotroColorScheme : UiColorScheme
  {
    public MelvotroColorScheme()
    {
       ColorSchemeType = Enums.ColorSchemeType.Melvotro;
       BackgroundColor = Color.FromArgb(0, 0, 64);
       SmallTextColor = Color.FromArgb(0, 128, 192);
       SmallTextFont = CreateFont("Tahoma", 8.25f);
       LargeTextColor = Color.FromArgb(128, 64, 0);
       LargeTextFont = CreateFont("DS-Digital", 36);
    }
  }
}
