// Stand-in for the ActiproSoftware SyntaxEditor tokens: the lexed pieces of a document's text.
using System;
using System.Collections.Generic;

namespace ActiproSoftware.SyntaxEditor
{
	public enum TokenContentDividerType
	{
		None,
		ContentDivider
	}

	public interface IToken
	{
		int StartOffset { get; }
		int EndOffset { get; }
		TextRange TextRange { get; }
		string Key { get; }
		HighlightingStyle HighlightingStyle { get; }
		TokenContentDividerType ContentDividerType { get; set; }
	}

	internal class Token : IToken
	{
		private readonly int startOffset;
		internal int endOffset;
		private readonly string key;
		private readonly HighlightingStyle style;
		internal readonly bool IsDefault;
		private TokenContentDividerType contentDividerType;

		public Token(int startOffset, int endOffset, string key, HighlightingStyle style, bool isDefault)
		{
			this.startOffset = startOffset;
			this.endOffset = endOffset;
			this.key = key;
			this.style = style;
			this.IsDefault = isDefault;
		}

		public int StartOffset
		{
			get { return startOffset; }
		}

		public int EndOffset
		{
			get { return endOffset; }
		}

		public TextRange TextRange
		{
			get { return new TextRange(startOffset, endOffset); }
		}

		public string Key
		{
			get { return key; }
		}

		public HighlightingStyle HighlightingStyle
		{
			get { return style; }
		}

		public TokenContentDividerType ContentDividerType
		{
			get { return contentDividerType; }
			set { contentDividerType = value; }
		}
	}

	/// <summary>
	/// The tokens of a document, in order, covering its whole text.
	/// </summary>
	public class TokenCollection
	{
		private readonly List<Token> tokens;

		internal TokenCollection(List<Token> tokens)
		{
			this.tokens = tokens;
		}

		public int Count
		{
			get { return tokens.Count; }
		}

		public IToken this[int index]
		{
			get { return tokens[index]; }
		}

		/// <summary>
		/// The token that holds offset; before the text the first token, past it the last; null in
		/// an empty document.
		/// </summary>
		public IToken GetTokenAtOffset(int offset)
		{
			int low = 0;
			int high = tokens.Count - 1;
			while (low <= high)
			{
				int middle = (low + high) / 2;
				if (offset < tokens[middle].StartOffset)
					high = middle - 1;
				else if (offset >= tokens[middle].EndOffset)
					low = middle + 1;
				else
					return tokens[middle];
			}
			return tokens.Count == 0 ? null : tokens[Math.Max(0, Math.Min(low, tokens.Count) - 1)];
		}
	}
}
