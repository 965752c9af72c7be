/*
 * CrimsonClock scheme with fixed RGB colors; like most schemes, it pairs Tahoma 8.25 pt small text
 * with DS-Digital 36 pt large text.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
  public class CrimsonClockColorScheme : UiColorScheme
  {
    public CrimsonClockColorScheme()
    {
      ColorSchemeType = Enums.ColorSchemeType.CrimsonClock;
      BackgroundColor = Color.FromArgb(94, 0, 0);
      SmallTextColor = Color.FromArgb(202, 70, 70);
      SmallTextFont = CreateFont("Tahoma", 8.25f);
      LargeTextColor = Color.FromArgb(183, 0, 0);
      LargeTextFont = CreateFont("DS-Digital", 36);
    }
  }
}
