/*
 * Builds a named span indicator from CustomSpanIndicator using fixed colors: transparent, with red
 * second.
 */
using System.Drawing;

namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting
{
    class ErrorMessageSpanIndicator:CustomSpanIndicator
    {
        public ErrorMessageSpanIndicator(string name)
            : base(Color.Transparent, Color.Red, Color.Transparent, Brushes.Transparent, false, name, true)
        { }
    }
}
