using System.Drawing;

namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting
{
	class RequestModificationSpanIndicator : CustomSpanIndicator
	{
		/// <summary>
		/// Red bold text, no glyph; the highlight is the border colour at alpha 200, white until
		/// the owner sets another.
		/// </summary>
		public RequestModificationSpanIndicator(string name) : base(Color.Blue, Color.Red, Color.White,
			Brushes.Blue, false, name, true) { }
	}
}
