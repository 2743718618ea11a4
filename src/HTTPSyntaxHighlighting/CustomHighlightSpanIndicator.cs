/*
 * Defines a named span indicator that passes fixed colours (blue, transparent, the system
 * menu-highlight colour), a blue brush and two false flags to its base, leaving only the name to
 * the caller.
 */
using System.Drawing;
using ActiproSoftware.Drawing;
using ActiproSoftware.SyntaxEditor;
using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting 
{
	/// <summary>
	/// Custom spanIndicator for highlight
	/// </summary>
	internal class CustomHighlightSpanIndicator : CustomSpanIndicator
	{
		public CustomHighlightSpanIndicator(string name)
			: base(Color.Blue,
			Color.Transparent,
			SystemColors.MenuHighlight,
			Brushes.Blue,
			false,
			name,
			false)
		{
		}
	}
}
