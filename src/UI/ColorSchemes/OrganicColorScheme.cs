/*
 * Organic scheme, selected by its ColorSchemeType value: three fixed RGB colors plus Tahoma 8.25
 * pt and DS-Digital 36 pt fonts.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
  public class OrganicColorScheme : UiColorScheme
  {
    public OrganicColorScheme()
    {
       ColorSchemeType = Enums.ColorSchemeType.Organic;
       BackgroundColor = Color.FromArgb(0, 64, 64);
       SmallTextColor = Color.FromArgb(0, 230, 0);
       SmallTextFont = CreateFont("Tahoma", 8.25f);
       LargeTextColor = Color.FromArgb(0, 157, 79);
       LargeTextFont = CreateFont("DS-Digital", 36);
    }
  }
}
