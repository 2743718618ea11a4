/*
 * Span indicator preset: yellow background at alpha 200, unchanged text colour, no glyph, not
 * bold.
 */
using System.Drawing;
using ActiproSoftware.SyntaxEditor;

namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting
{
	public class ValidationSpanIndicator : CustomSpanIndicator
	{
        public ValidationSpanIndicator(string name) : base(Color.Blue, Color.Transparent, Color.Yellow,
            Brushes.Blue, false, name, false) { }

    }
}
