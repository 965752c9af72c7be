/*
 * Custom scheme whose colors and large font come from configuration when it is constructed, so a
 * new instance is needed to pick up changed settings. ColorSchemeManager.SetColorScheme writes
 * those settings first.
 */
using System.Drawing;
using BeldaLia.Alarm3.Core.Settings;

namespace BeldaLia.Alarm3.Core.UI.ColorSchemes
{
  public class CustomColorScheme : UiColorScheme
  {
    public CustomColorScheme()
    {
      ColorSchemeType = Enums.ColorSchemeType.Custom;
			// FromArgb(int) reads the int as packed alpha, red, green and blue bytes, so the
			// stored value also sets the alpha.
			BackgroundColor = Color.FromArgb(ConfigurationSingleton.Instance.ColorSchemeFormBackgroundColor);
      #region Small Text Color
      SmallTextColor = Color.FromArgb(ConfigurationSingleton.Instance.ColorSchemeFormSmallTextColor);
	    SmallTextFont = CreateFont("Tahoma", 8.25f);
      #endregion
      #region Large Text Color/Font

      LargeTextColor = Color.FromArgb(ConfigurationSingleton.Instance.ColorSchemeFormLargeTextColor);
      // Font id 0 selects DS-Digital 36 pt; any other id selects Tahoma 20.25 pt.
      if (ConfigurationSingleton.Instance.ColorSchemeFormLargeTextFont == 0)
      {
	      LargeTextFont = CreateFont("DS-Digital", 36);
      }
      else
      {
	      LargeTextFont = CreateFont("Tahoma", 20.25f);
      }
      #endregion
    }
  }
}
