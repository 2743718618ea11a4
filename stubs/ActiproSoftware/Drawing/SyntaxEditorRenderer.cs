// Stand-in for the ActiproSoftware SyntaxEditor renderer: plain painting of a view's visible display
// lines, in the editor's font and the colours that tokens and span indicators resolve.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.ComponentModel;
using ActiproSoftware.SyntaxEditor;

namespace ActiproSoftware.Drawing
{
	public class SyntaxEditorRenderer
	{
		private Color currentLineHighlightBorderColor = SystemColors.ControlDark;
		private Color currentLineHighlightBackColor = SystemColors.Info;
		private readonly Dictionary<Font, Dictionary<char, float>> charWidths = new Dictionary<Font, Dictionary<char, float>>();
		private readonly Dictionary<Font, Font> boldFonts = new Dictionary<Font, Font>();
		private readonly Graphics measuring = Graphics.FromImage(new Bitmap(1, 1));
		private readonly StringFormat format;

		public SyntaxEditorRenderer()
		{
			format = (StringFormat)StringFormat.GenericTypographic.Clone();
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
		}

		public Color CurrentLineHighlightBorderColor
		{
			get { return currentLineHighlightBorderColor; }
			set { currentLineHighlightBorderColor = value; }
		}

		public Color CurrentLineHighlightBackColor
		{
			get { return currentLineHighlightBackColor; }
			set { currentLineHighlightBackColor = value; }
		}

		/// <summary>
		/// The width of text[start, end) in font, as the sum of its characters' widths in bold, so
		/// that bold and regular pieces take the same room; a tab is four spaces wide.
		/// </summary>
		internal float MeasureText(Font font, string text, int start, int end)
		{
			Dictionary<char, float> widths;
			if (!charWidths.TryGetValue(font, out widths))
			{
				charWidths[font] = widths = new Dictionary<char, float>();
				boldFonts[font] = new Font(font, FontStyle.Bold);
			}
			float total = 0;
			for (int i = start; i < end; i++)
			{
				char c = text[i] == '\t' ? ' ' : text[i];
				float width;
				if (!widths.TryGetValue(c, out width))
					widths[c] = width = measuring.MeasureString(c.ToString(), boldFonts[font], PointF.Empty, format).Width;
				total += text[i] == '\t' ? 4 * width : width;
			}
			return total;
		}

		internal void DrawView(Graphics g, EditorView view)
		{
			SyntaxEditor.SyntaxEditor editor = view.Editor;
			Document document = editor.Document;
			Font font = editor.Font;
			Rectangle bounds = view.TextBounds;
			int lineHeight = view.LineHeight;
			g.Clear(editor.BackColor);
			List<SpanIndicator> indicators = new List<SpanIndicator>();
			foreach (SpanIndicatorLayer layer in document.SpanIndicatorLayers)
				foreach (SpanIndicator indicator in layer)
					indicators.Add(indicator);
			int caretLine = document.Lines.IndexOf(editor.Caret.Offset);
			for (int row = 0; view.FirstVisibleDisplayLineIndex + row < view.DisplayLines.Count && row * lineHeight < bounds.Height; row++)
			{
				DisplayLine line = view.DisplayLines[view.FirstVisibleDisplayLineIndex + row];
				Rectangle rowBounds = new Rectangle(view.TextLeft, bounds.Top + row * lineHeight, Math.Max(0, bounds.Right - view.TextLeft), lineHeight);
				if (editor.CurrentLineHighlightingVisible && line.DocumentLineIndex == caretLine)
				{
					using (Brush brush = new SolidBrush(currentLineHighlightBackColor))
						g.FillRectangle(brush, rowBounds);
					using (Pen pen = new Pen(currentLineHighlightBorderColor))
						g.DrawRectangle(pen, rowBounds.X, rowBounds.Y, rowBounds.Width - 1, rowBounds.Height - 1);
				}
				float x = DrawText(g, editor, line, rowBounds, indicators, view.TextLeft - view.HorizontalOffset);
				if (line.CollapsedText != null)
				{
					float width = g.MeasureString(line.CollapsedText, font, PointF.Empty, format).Width;
					g.DrawRectangle(Pens.Gray, x + 2, rowBounds.Y, width + 2, lineHeight - 1);
					g.DrawString(line.CollapsedText, font, Brushes.Gray, x + 3, rowBounds.Y, format);
				}
				else if (editor.WhitespaceLineEndsVisible && line.IsLastForDocumentLine && line.DocumentLineIndex < document.Lines.Count - 1)
				{
					g.DrawString("\u00b6", font, SystemBrushes.GrayText, x, rowBounds.Y, format);
				}
				DrawDividers(g, editor, line, rowBounds);
				DrawMargins(g, view, line, rowBounds, indicators);
				if (editor.Caret.Offset >= line.StartOffset && (editor.Caret.Offset < line.EndOffset || (editor.Caret.Offset == line.EndOffset && line.IsLastForDocumentLine)))
				{
					float caretX = view.TextLeft - view.HorizontalOffset + MeasureText(font, document.Text, line.StartOffset, editor.Caret.Offset);
					g.DrawLine(SystemPens.WindowText, caretX, rowBounds.Top, caretX, rowBounds.Bottom - 1);
				}
			}
		}

		/// <summary>
		/// Draws the line's text piece by piece, where a piece is a part of a token that the same
		/// span indicators and the selection cover, and returns the x after the last one.
		/// </summary>
		private float DrawText(Graphics g, SyntaxEditor.SyntaxEditor editor, DisplayLine line, Rectangle rowBounds, List<SpanIndicator> indicators, float x)
		{
			Document document = editor.Document;
			string text = document.Text;
			int selectionStart = editor.Selection.StartOffset;
			int selectionEnd = editor.Selection.EndOffset;
			int offset = line.StartOffset;
			while (offset < line.EndOffset)
			{
				IToken token = document.Tokens.GetTokenAtOffset(offset);
				int end = Math.Min(token.EndOffset, line.EndOffset);
				foreach (SpanIndicator indicator in indicators)
				{
					end = Cut(end, offset, indicator.TextRange.StartOffset);
					end = Cut(end, offset, indicator.TextRange.EndOffset);
				}
				end = Cut(Cut(end, offset, selectionStart), offset, selectionEnd);
				HighlightingStyle style = token.HighlightingStyle;
				HighlightingStyleResolver resolver = new HighlightingStyleResolver(
					style == null || style.ForeColor.IsEmpty ? editor.ForeColor : style.ForeColor,
					style == null ? Color.Empty : style.BackColor,
					style != null && style.Bold == DefaultableBoolean.True);
				foreach (SpanIndicator indicator in indicators)
					if (indicator.TextRange.StartOffset <= offset && end <= indicator.TextRange.EndOffset)
						indicator.Resolve(resolver);
				if (selectionStart < selectionEnd && selectionStart <= offset && end <= selectionEnd)
				{
					resolver.SetBackColor(SystemColors.Highlight);
					resolver.SetForeColor(SystemColors.HighlightText);
				}
				float width = MeasureText(editor.Font, text, offset, end);
				if (!resolver.BackColor.IsEmpty)
					using (Brush back = new SolidBrush(resolver.BackColor))
						g.FillRectangle(back, x, rowBounds.Y, width, rowBounds.Height);
				FontStyle fontStyle = (resolver.Bold ? FontStyle.Bold : FontStyle.Regular) | (style != null && style.Italic == DefaultableBoolean.True ? FontStyle.Italic : FontStyle.Regular);
				using (Font font = new Font(editor.Font, fontStyle))
				using (Brush fore = new SolidBrush(resolver.ForeColor))
					g.DrawString(text.Substring(offset, end - offset).Replace("\t", "    "), font, fore, x, rowBounds.Y, format);
				for (int i = offset; i < end; i++)
				{
					if ((text[i] == ' ' && editor.WhitespaceSpacesVisible) || (text[i] == '\t' && editor.WhitespaceTabsVisible))
						g.DrawString(text[i] == ' ' ? "\u00b7" : "\u2192", editor.Font, SystemBrushes.GrayText, x + MeasureText(editor.Font, text, offset, i), rowBounds.Y, format);
				}
				x += width;
				offset = end;
			}
			return x;
		}

		private static int Cut(int end, int offset, int boundary)
		{
			return boundary > offset && boundary < end ? boundary : end;
		}

		/// <summary>
		/// Draws the line's top border, and a content divider under a line where a marked token ends.
		/// </summary>
		private void DrawDividers(Graphics g, SyntaxEditor.SyntaxEditor editor, DisplayLine line, Rectangle rowBounds)
		{
			Color border = line.IsFirstForDocumentLine ? editor.Document.Lines[line.DocumentLineIndex].BorderTopColor : Color.Empty;
			if (!border.IsEmpty)
				using (Pen pen = new Pen(border))
					g.DrawLine(pen, rowBounds.Left, rowBounds.Top, rowBounds.Right, rowBounds.Top);
			if (!editor.ContentDividersVisible || line.EndOffset == line.StartOffset)
				return;
			for (int offset = line.StartOffset; offset < line.EndOffset; )
			{
				IToken token = editor.Document.Tokens.GetTokenAtOffset(offset);
				if (token.ContentDividerType == TokenContentDividerType.ContentDivider && token.EndOffset <= line.EndOffset)
					g.DrawLine(SystemPens.ControlDark, rowBounds.Left, rowBounds.Bottom - 1, rowBounds.Right, rowBounds.Bottom - 1);
				offset = token.EndOffset;
			}
		}

		private void DrawMargins(Graphics g, EditorView view, DisplayLine line, Rectangle rowBounds, List<SpanIndicator> indicators)
		{
			SyntaxEditor.SyntaxEditor editor = view.Editor;
			if (editor.IndicatorMarginVisible)
			{
				Rectangle glyph = new Rectangle(0, rowBounds.Top, view.LineNumberMarginLeft, rowBounds.Height);
				g.FillRectangle(SystemBrushes.Control, glyph);
				foreach (SpanIndicator indicator in indicators)
					if (indicator.HasGlyph && indicator.TextRange.StartOffset >= line.StartOffset && indicator.TextRange.StartOffset < Math.Max(line.EndOffset, line.StartOffset + 1))
						indicator.DrawGlyph(new PaintEventArgs(g, glyph), glyph);
			}
			if (editor.LineNumberMarginVisible)
			{
				Rectangle numbers = new Rectangle(view.LineNumberMarginLeft, rowBounds.Top, view.LineNumberMarginWidth, rowBounds.Height);
				if (line.IsFirstForDocumentLine)
					TextRenderer.DrawText(g, (line.DocumentLineIndex + 1).ToString(), editor.Font, numbers, Color.Teal, TextFormatFlags.Right);
			}
			if (editor.UserMarginVisible)
			{
				Rectangle margin = new Rectangle(view.UserMarginLeft, rowBounds.Top, editor.UserMarginWidth, rowBounds.Height);
				UserMarginPaintEventArgs e = new UserMarginPaintEventArgs(g, margin, line.DocumentLineIndex, line.IsFirstForDocumentLine);
				editor.OnUserMarginPaint(e);
				if (e.Text != null)
					TextRenderer.DrawText(g, e.Text, editor.Font, margin, SystemColors.GrayText, TextFormatFlags.Right);
			}
		}
	}
}
