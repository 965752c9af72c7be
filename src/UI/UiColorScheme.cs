/*
 * Base class for the color schemes: it holds a scheme's type, three colors and two fonts, and
 * offers CreateFont to subclass constructors. The setters are protected internal, so only
 * subclasses and code in this assembly can change a scheme.
 */
using System.Drawing;
using BeldaLia.Alarm3.Core.Enums;

// ReSharper disable once CheckNamespace
namespace BeldaLia.Alarm3.Core.UI
{
  public abstract class UiColorScheme : IUiColorScheme
  {
    #region Properties

    public ColorSchemeType ColorSchemeType { get; protected internal set; }

    public Color BackgroundColor { get; protected internal set; }

    public Color SmallTextColor { get; protected internal set; }

    public Color LargeTextColor { get; protected internal set; }

    public Font SmallTextFont { get; protected internal set; }

		public Font LargeTextFont { get; protected internal set; }
		#endregion

		#region Private Functions

		/// <summary>
		/// Builds a regular-style font sized in points, using GDI character set 0.
		/// </summary>
		protected Font CreateFont(string fontName, float fontSize)
		{
			return new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0);
		}

		#endregion
	}
}
