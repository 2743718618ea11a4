/*
 * Span indicator preset: orange background at alpha 200, unchanged text colour, no glyph, not
 * bold.
 */
using System.Drawing;

namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting
{
    class RequestDeletionSpanIndicator : CustomSpanIndicator
    {
        public RequestDeletionSpanIndicator(string name) : base (Color.Blue, Color.Transparent, Color.Orange,
            Brushes.Blue, false, name, false) { }
    }
}
