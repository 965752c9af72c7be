/*
 * MastersDegree scheme: a fixed RGB background with the same RGB color for small and large text,
 * in Tahoma 8.25 pt and DS-Digital 36 pt.
 */
using System.Drawing;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
  public class MastersDegreeColorScheme : UiColorScheme
  {
    public MastersDegreeColorScheme()
    {
      ColorSchemeType = Enums.ColorSchemeType.MastersDegree;
      BackgroundColor = Color.FromArgb(0, 0, 106);
      SmallTextColor = Color.FromArgb(242, 242, 0);
      SmallTextFont = CreateFont("Tahoma", 8.25f);
      LargeTextColor = Color.FromArgb(242, 242, 0);
      LargeTextFont = CreateFont("DS-Digital", 36);
    }
  }
}
