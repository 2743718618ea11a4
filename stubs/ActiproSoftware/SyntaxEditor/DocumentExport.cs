// Stand-in for the ActiproSoftware SyntaxEditor document export: the text as HTML, RTF or plain
// text, with the line terminator that is named.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using ActiproSoftware.ComponentModel;

namespace ActiproSoftware.SyntaxEditor
{
	public partial class Document
	{
		/// <summary>
		/// The text in a pre block, each token in a span of its style's colours; the Watermark kind
		/// is a whole page with a title and a credit line.
		/// </summary>
		public string GetTextAsHtml(HtmlExportType exportType, LineTerminator lineTerminator)
		{
			StringBuilder html = new StringBuilder();
			if (exportType == HtmlExportType.Watermark)
				html.Append("<html>" + Terminator(lineTerminator) + "<head><title>Actipro SyntaxEditor Document Text</title></head>" + Terminator(lineTerminator) + "<body>" + Terminator(lineTerminator));
			html.Append("<pre>");
			for (int i = 0; i < Tokens.Count; i++)
			{
				IToken token = Tokens[i];
				string tokenText = WebUtility.HtmlEncode(text.Substring(token.StartOffset, token.EndOffset - token.StartOffset)).Replace("\n", Terminator(lineTerminator));
				HighlightingStyle style = token.HighlightingStyle;
				string css = string.Empty;
				if (style != null && !style.ForeColor.IsEmpty)
					css += "color: " + ColorTranslator.ToHtml(style.ForeColor) + ";";
				if (style != null && !style.BackColor.IsEmpty)
					css += "background-color: " + ColorTranslator.ToHtml(style.BackColor) + ";";
				if (style != null && style.Bold == DefaultableBoolean.True)
					css += "font-weight: bold;";
				html.Append(css.Length > 0 ? "<span style=\"" + css + "\">" + tokenText + "</span>" : tokenText);
			}
			html.Append("</pre>");
			if (exportType == HtmlExportType.Watermark)
				html.Append(Terminator(lineTerminator) + "<p>Code highlighting produced by Actipro SyntaxEditor <a href=\"http://www.ActiproSoftware.com/Products/DotNet/\">http://www.ActiproSoftware.com/Products/DotNet/</a></p>" + Terminator(lineTerminator) + "</body>" + Terminator(lineTerminator) + "</html>");
			return html.ToString();
		}

		public void SaveFileAsHtml(string path, HtmlExportType exportType, LineTerminator lineTerminator)
		{
			File.WriteAllText(path, GetTextAsHtml(exportType, lineTerminator));
		}

		/// <summary>
		/// Writes the text as RTF in the given font, each token in its style's colour and weight.
		/// </summary>
		public void SaveFileAsRtf(string path, Font font, LineTerminator lineTerminator)
		{
			List<Color> colors = new List<Color>();
			StringBuilder body = new StringBuilder();
			for (int i = 0; i < Tokens.Count; i++)
			{
				IToken token = Tokens[i];
				HighlightingStyle style = token.HighlightingStyle;
				Color color = style == null || style.ForeColor.IsEmpty ? Color.Black : style.ForeColor;
				if (!colors.Contains(color))
					colors.Add(color);
				bool bold = style != null && style.Bold == DefaultableBoolean.True;
				body.Append("\\cf" + (colors.IndexOf(color) + 1) + (bold ? "\\b " : "\\b0 "));
				foreach (char c in text.Substring(token.StartOffset, token.EndOffset - token.StartOffset))
				{
					if (c == '\n')
						body.Append("\\par" + Terminator(lineTerminator));
					else if (c == '\\' || c == '{' || c == '}')
						body.Append("\\" + c);
					else if (c > 127)
						body.Append("\\u" + (int)c + "?");
					else
						body.Append(c);
				}
			}
			StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 " + font.Name + ";}}{\\colortbl ;");
			foreach (Color color in colors)
				rtf.Append("\\red" + color.R + "\\green" + color.G + "\\blue" + color.B + ";");
			rtf.Append("}" + Terminator(lineTerminator) + "\\f0\\fs" + (int)Math.Round(font.SizeInPoints * 2) + " " + body + "}");
			File.WriteAllText(path, rtf.ToString(), Encoding.ASCII);
		}

		public void SaveFile(string path, Encoding encoding, LineTerminator lineTerminator)
		{
			File.WriteAllText(path, text.Replace("\n", Terminator(lineTerminator)), encoding);
		}

		private static string Terminator(LineTerminator lineTerminator)
		{
			return lineTerminator == LineTerminator.CrLf ? "\r\n" : lineTerminator == LineTerminator.Cr ? "\r" : "\n";
		}
	}
}
