/*
 * Keeps the color scheme the UI currently uses and selects it by ColorSchemeType. Lookup scans the
 * assembly that defines IUiColorScheme for concrete classes implementing it. It creates them one
 * at a time until one's type matches, so a new scheme class is found without registration.
 * InitializeColorScheme applies the stored selection, and SaveColorScheme writes the current
 * choice back to configuration.
 */
using System;
using System.Linq;
using System.Reflection;
using BeldaLia.Alarm3.Core.Enums;
using BeldaLia.Alarm3.Core.Settings;

// ReSharper disable once CheckNamespace
namespace BeldaLia.Alarm3.Core.UI
{
	public static class ColorSchemeManager
	{
		public static bool IsInitialized { get; private set; }
		public static IUiColorScheme CurrentColorScheme { get; set; }

		public static void InitializeColorScheme()
		{
			// IsInitialized is set even when no scheme matches the stored value;
			// CurrentColorScheme then keeps its earlier value, null on first use.
			LoadColorScheme();
			IsInitialized = true;
		}

		private static void LoadColorScheme()
		{
			ColorSchemeType colorScheme;
			try
			{
				// The int-to-enum cast itself does not throw, so the fallback covers failures in
				// getting the configuration. An undefined stored number goes on to SetColorScheme,
				// which finds no scheme.
				colorScheme = (ColorSchemeType)ConfigurationSingleton.Instance.ColorSchemeCurrentSelection;
			}
			catch
			{
				colorScheme = ColorSchemeType.Default;
			}

			SetColorScheme(colorScheme);
		}

		public static void SaveColorScheme()
		{
			ConfigurationSingleton.Instance.ColorSchemeCurrentSelection = (int)CurrentColorScheme.ColorSchemeType;
		}
		/// <summary>
		///     Changes the current color scheme.
		/// </summary>
		/// <param name="colorScheme">One of the valid colorSchemeID(s)</param>
		public static bool SetColorScheme(int colorScheme, int bgColorArgB, int smallTextColorArgB, int alarmTimeColorArgB, int fontSelectionId)
		{
			if (Enum.IsDefined(typeof(ColorSchemeType), colorScheme))
			{
				// The custom values must be written before the lookup, because CustomColorScheme's
				// constructor reads them from configuration. Reversing the order would build the
				// scheme from the old values. For other schemes the selection is not stored here;
				// SaveColorScheme does that.
				if (colorScheme == (int)ColorSchemeType.Custom)
				{
					ConfigurationSingleton.Instance.ColorSchemeFormBackgroundColor = bgColorArgB;
					ConfigurationSingleton.Instance.ColorSchemeFormSmallTextColor = smallTextColorArgB;
					ConfigurationSingleton.Instance.ColorSchemeFormLargeTextColor = alarmTimeColorArgB;
					ConfigurationSingleton.Instance.ColorSchemeFormLargeTextFont = fontSelectionId;
					ConfigurationSingleton.Instance.ColorSchemeCurrentSelection = colorScheme;
				}

				return SetColorScheme((ColorSchemeType)colorScheme);
			}

			return false;
		}

		public static bool SetColorScheme(ColorSchemeType colorScheme)
		{
			var scheme = FindColorScheme(colorScheme);
			if (scheme == null)
			{
				return false;
			}

			CurrentColorScheme = scheme;
			return true;
		}

		private static IUiColorScheme FindColorScheme(ColorSchemeType colorSchemeType)
		{
			var uiColorSchemeType = typeof(IUiColorScheme);
			// Each matching type needs a public parameterless constructor for
			// Activator.CreateInstance. Every candidate created before the match, including
			// CustomColorScheme, runs its constructor.
			var colorSchemes = Assembly.GetAssembly(uiColorSchemeType).GetTypes().Where(myType => uiColorSchemeType.IsAssignableFrom(myType) && myType.IsClass && !myType.IsAbstract);

			foreach (var colorScheme in colorSchemes)
			{
				var uiColorScheme = (IUiColorScheme)Activator.CreateInstance(colorScheme);
				if (uiColorScheme.ColorSchemeType == colorSchemeType)
				{
					return uiColorScheme;
				}
			}

			return null;
		}

	}
}
