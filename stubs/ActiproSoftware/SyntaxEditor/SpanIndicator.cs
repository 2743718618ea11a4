// Stand-in for the ActiproSoftware SyntaxEditor span indicators: ranges of a document drawn in the
// colours and font that each indicator resolves.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
	/// <summary>
	/// Collects the colours and weight that span indicators give the text they cover.
	/// </summary>
	public class HighlightingStyleResolver
	{
		internal Color ForeColor;
		internal Color BackColor;
		internal bool Bold;

		internal HighlightingStyleResolver(Color foreColor, Color backColor, bool bold)
		{
			ForeColor = foreColor;
			BackColor = backColor;
			Bold = bold;
		}

		public void SetBackColor(Color color)
		{
			BackColor = color;
		}

		public void SetForeColor(Color color)
		{
			ForeColor = color;
		}

		public void SetBold(bool bold)
		{
			Bold = bold;
		}
	}

	public abstract class SpanIndicator
	{
		private readonly string name;
		private TextRange textRange = new TextRange(-1, -1);

		protected SpanIndicator(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// The covered range; (-1, -1) until the indicator is added to a layer.
		/// </summary>
		public TextRange TextRange
		{
			get { return textRange; }
			internal set { textRange = value; }
		}

		public virtual bool HasGlyph
		{
			get { return false; }
		}

		public virtual bool HasFontChange
		{
			get { return false; }
		}

		public virtual void DrawGlyph(PaintEventArgs e, Rectangle bounds)
		{
		}

		protected virtual void ApplyHighlightingStyleAdornments(HighlightingStyleResolver resolver)
		{
		}

		protected virtual void ApplyHighlightingStyleColors(HighlightingStyleResolver resolver)
		{
		}

		protected virtual void ApplyHighlightingStyleFont(HighlightingStyleResolver resolver)
		{
		}

		internal void Resolve(HighlightingStyleResolver resolver)
		{
			ApplyHighlightingStyleColors(resolver);
			if (HasFontChange)
				ApplyHighlightingStyleFont(resolver);
			ApplyHighlightingStyleAdornments(resolver);
		}
	}

	public class SpanIndicatorLayer : IEnumerable
	{
		private readonly List<SpanIndicator> indicators = new List<SpanIndicator>();
		internal Document Document;

		/// <summary>
		/// This stub ignores the key and the display priority. In SyntaxEditor they name the layer
		/// and set the order in which layers are drawn.
		/// </summary>
		public SpanIndicatorLayer(string key, int displayPriority)
		{
		}

		public void Add(SpanIndicator indicator, int offset, int length)
		{
			indicator.TextRange = new TextRange(offset, offset + length);
			indicators.Add(indicator);
			if (Document != null)
				Document.OnChanged();
		}

		public IEnumerator GetEnumerator()
		{
			return indicators.GetEnumerator();
		}

		internal void Clear()
		{
			indicators.Clear();
		}
	}

	public class SpanIndicatorLayerCollection : IEnumerable
	{
		private readonly Document document;
		private readonly List<SpanIndicatorLayer> layers = new List<SpanIndicatorLayer>();

		internal SpanIndicatorLayerCollection(Document document)
		{
			this.document = document;
		}

		public void Add(SpanIndicatorLayer layer)
		{
			layer.Document = document;
			layers.Add(layer);
		}

		public IEnumerator GetEnumerator()
		{
			return layers.GetEnumerator();
		}
	}
}
