/*
 * Checks ColorSchemeManager against the shared ConfigurationSingleton. A saved scheme must come
 * back on initialise. A custom scheme set by number must write its colours and font index into the
 * settings and into the current scheme. An undefined number must change neither the scheme nor the
 * saved selection.
 */
using BeldaLia.Alarm3.Core.Enums;
using BeldaLia.Alarm3.Core.Settings;
using BeldaLia.Alarm3.Core.UI;
using Xunit;

namespace BeldaLia.Alarm3.Core.Tests
{
    public class ColorSchemeTests
    {
        [Fact]
        public void InitializeTakesTheSavedScheme()
        {
            ColorSchemeManager.SetColorScheme(ColorSchemeType.Tropical);
            ColorSchemeManager.SaveColorScheme();
            // Default is set only in memory, so InitializeColorScheme must read the saved Tropical
            // to pass.
            ColorSchemeManager.SetColorScheme(ColorSchemeType.Default);

            ColorSchemeManager.InitializeColorScheme();

            Assert.True(ColorSchemeManager.IsInitialized);
            Assert.Equal(ColorSchemeType.Tropical, ColorSchemeManager.CurrentColorScheme.ColorSchemeType);
        }

        [Fact]
        public void CustomSchemeByNumberStoresAndShowsTheColoursAndFont()
        {
            const int background = -16777216, smallText = -1, largeText = -65536;
            var config = ConfigurationSingleton.Instance;

            // The number form takes the scheme, three colour values and a large-text font index.
            // The colours come back through ToArgb unchanged.
            Assert.True(ColorSchemeManager.SetColorScheme((int)ColorSchemeType.Custom, background, smallText, largeText, 1));

            Assert.Equal((int)ColorSchemeType.Custom, config.ColorSchemeCurrentSelection);
            Assert.Equal(background, config.ColorSchemeFormBackgroundColor);
            Assert.Equal(1, config.ColorSchemeFormLargeTextFont);
            var scheme = ColorSchemeManager.CurrentColorScheme;
            Assert.Equal(ColorSchemeType.Custom, scheme.ColorSchemeType);
            Assert.Equal(background, scheme.BackgroundColor.ToArgb());
            Assert.Equal(smallText, scheme.SmallTextColor.ToArgb());
            Assert.Equal(largeText, scheme.LargeTextColor.ToArgb());
            // Font index 1 gives a 20.25-point large-text font, and index 0 below gives 36 points.
            Assert.Equal(20.25f, scheme.LargeTextFont.Size);

            ColorSchemeManager.SetColorScheme((int)ColorSchemeType.Custom, background, smallText, largeText, 0);
            Assert.Equal(36f, ColorSchemeManager.CurrentColorScheme.LargeTextFont.Size);
        }

        [Fact]
        public void AnUndefinedSchemeNumberIsRefused()
        {
            ColorSchemeManager.SetColorScheme(ColorSchemeType.Classic);
            ConfigurationSingleton.Instance.ColorSchemeCurrentSelection = (int)ColorSchemeType.Classic;

            // 99 is not a member of ColorSchemeType, so the call answers false.
            Assert.False(ColorSchemeManager.SetColorScheme(99, 0, 0, 0, 0));

            // After the refusal both the current scheme and the stored selection are still
            // Classic.
            Assert.Equal(ColorSchemeType.Classic, ColorSchemeManager.CurrentColorScheme.ColorSchemeType);
            Assert.Equal((int)ColorSchemeType.Classic, ConfigurationSingleton.Instance.ColorSchemeCurrentSelection);
        }
    }
}
