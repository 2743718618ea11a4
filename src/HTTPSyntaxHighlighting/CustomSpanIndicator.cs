/*
 * Defines a SyntaxEditor span indicator whose look comes entirely from the values passed to its
 * constructor. When the editor resolves the style, the span's background becomes the border colour
 * at alpha 200. The foreground is overridden only when a non-transparent colour was given, and
 * boldness follows the bold flag. No adornments are added, and a circular glyph filled with the
 * supplied brush is shown when the glyph flag is set.
 */
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting
{
    public class CustomSpanIndicator : SpanIndicator
    {
        // Private instance data
        Color backColor;
        Color foreColor;
        Color borderColor;
        Brush glyphBrush;
        bool hasGlyph = false;
        string name;
        bool bold = false;

        public CustomSpanIndicator(Color backColor, Color foreColor, Color borderColor,
            Brush glyphBrush, bool hasGlyph, string name, bool bold) : base (name) {

            this.backColor = backColor;
            this.foreColor = foreColor;
            this.borderColor = borderColor;
            this.glyphBrush = glyphBrush;
            this.hasGlyph = hasGlyph;
            this.name = name;
            this.bold = bold;

        }

        protected override void ApplyHighlightingStyleAdornments(HighlightingStyleResolver resolver) { }

        protected override void ApplyHighlightingStyleColors(HighlightingStyleResolver resolver)
        {
            // The background is the border colour made partly transparent, at alpha 200 of 255.
            resolver.SetBackColor(Color.FromArgb(200, this.borderColor));
            // Passing Color.Transparent leaves the editor's own text colour in place.
            if (this.foreColor != Color.Transparent)
                resolver.SetForeColor(this.foreColor);
        }
        
        protected override void ApplyHighlightingStyleFont(HighlightingStyleResolver resolver)
        {
            resolver.SetBold(bold);           
        }

        /// <summary>
        /// Draws a circle inset one pixel on each side, filled with the glyph brush and outlined in
        /// black.
        /// </summary>
        public override void DrawGlyph(PaintEventArgs e, Rectangle bounds)
        {
            // Shrink down bounds for the glyph
            bounds.Inflate(-1, -1);

            // Fill the glyph
            e.Graphics.FillEllipse(this.glyphBrush, bounds);

            // Draw the glyph outline
            e.Graphics.DrawEllipse(Pens.Black, bounds);

            // Shrink down bounds again to compensate for future inflates
            bounds.Inflate(-3, -3);
        }

        /// <summary>
        /// Always reports a font change, even when bold is false.
        /// </summary>
        public override bool HasFontChange
        {
            get
            {
                return true;
            }
        }

        public override bool HasGlyph
        {
            get
            {
                return this.hasGlyph;
            }
        }

        public Color BorderColor
        {
            set { this.borderColor = value; }
        }

        public Color BackColor
        {
            set { this.backColor = value; }
        }
    }
}
