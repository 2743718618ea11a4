// Stand-in for the ActiproSoftware SyntaxEditor languages: highlighting styles, lexical states and
// a small lexer over .NET regular expressions, and the XML language definition loader.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using ActiproSoftware.ComponentModel;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;

namespace ActiproSoftware.SyntaxEditor
{
	public enum HighlightingStyleLineStyle
	{
		None,
		Solid,
		Bleed
	}

	public enum LexicalPatternType
	{
		RegularExpression,
		Explicit
	}

	public class HighlightingStyle
	{
		private readonly string key;
		private readonly Color foreColor;
		private readonly Color backColor;
		private readonly DefaultableBoolean bold;
		private readonly DefaultableBoolean italic;

		public HighlightingStyle(string key, string name, Color foreColor, Color backColor)
			: this(key, name, foreColor, backColor, DefaultableBoolean.Default, DefaultableBoolean.Default, HighlightingStyleLineStyle.None)
		{
		}

		public HighlightingStyle(string key, string name, Color foreColor, Color backColor, DefaultableBoolean bold, DefaultableBoolean italic, HighlightingStyleLineStyle lineStyle)
		{
			this.key = key;
			this.foreColor = foreColor;
			this.backColor = backColor;
			this.bold = bold;
			this.italic = italic;
		}

		public string Key
		{
			get { return key; }
		}

		public Color ForeColor
		{
			get { return foreColor; }
		}

		public Color BackColor
		{
			get { return backColor; }
		}

		public DefaultableBoolean Bold
		{
			get { return bold; }
		}

		public DefaultableBoolean Italic
		{
			get { return italic; }
		}
	}

	/// <summary>
	/// Styles by key. Adding a style whose key is already there replaces that style.
	/// </summary>
	public class HighlightingStyleCollection : KeyedCollection<string, HighlightingStyle>
	{
		protected override string GetKeyForItem(HighlightingStyle item)
		{
			return item.Key;
		}

		public new void Add(HighlightingStyle item)
		{
			if (Contains(item.Key))
				SetItem(IndexOf(this[item.Key]), item);
			else
				base.Add(item);
		}
	}

	/// <summary>
	/// Lexical states by key. Adding a state whose key is already there replaces that state.
	/// </summary>
	public class LexicalStateCollection : KeyedCollection<string, DynamicLexicalState>
	{
		protected override string GetKeyForItem(DynamicLexicalState item)
		{
			return item.Key;
		}

		public new void Add(DynamicLexicalState item)
		{
			if (Contains(item.Key))
				SetItem(IndexOf(this[item.Key]), item);
			else
				base.Add(item);
		}
	}

	/// <summary>
	/// A token key, a style and a pattern that is matched at one offset of the text. The macro
	/// {LineTerminatorMacro} stands for a line end; an explicit pattern is a list of words.
	/// </summary>
	public class LexicalPatternGroup
	{
		private readonly string tokenKey;
		private readonly HighlightingStyle style;
		private readonly Regex regex;

		public LexicalPatternGroup(LexicalPatternType type, string tokenKey, HighlightingStyle style, string pattern)
		{
			this.tokenKey = tokenKey;
			this.style = style;
			if (type == LexicalPatternType.Explicit)
			{
				string[] words = pattern.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < words.Length; i++)
					words[i] = Regex.Escape(words[i]);
				pattern = @"(?<!\w)(?:" + string.Join("|", words) + @")(?!\w)";
			}
			pattern = pattern.Replace("{LineTerminatorMacro}", @"\n");
			regex = new Regex(@"\G(?:" + pattern + ")", RegexOptions.Multiline);
		}

		public string TokenKey
		{
			get { return tokenKey; }
		}

		public HighlightingStyle Style
		{
			get { return style; }
		}

		/// <summary>
		/// The length of the match starting at offset, or 0 for none.
		/// </summary>
		internal int Match(string text, int offset)
		{
			Match match = regex.Match(text, offset);
			return match.Success ? match.Length : 0;
		}
	}

	public class SyntaxLanguage
	{
		private readonly string key;
		private readonly HighlightingStyleCollection highlightingStyles = new HighlightingStyleCollection();
		private readonly LexicalStateCollection lexicalStates = new LexicalStateCollection();
		private DynamicLexicalState defaultLexicalState;
		private bool isUpdating;

		/// <summary>
		/// Raised when IsUpdating returns to false, so the documents using the language lex again.
		/// </summary>
		internal event EventHandler Updated;

		public SyntaxLanguage(string key)
		{
			this.key = key;
		}

		public string Key
		{
			get { return key; }
		}

		public HighlightingStyleCollection HighlightingStyles
		{
			get { return highlightingStyles; }
		}

		public LexicalStateCollection LexicalStates
		{
			get { return lexicalStates; }
		}

		public DynamicLexicalState DefaultLexicalState
		{
			get { return defaultLexicalState; }
			set { defaultLexicalState = value; }
		}

		public bool IsUpdating
		{
			get { return isUpdating; }
			set
			{
				isUpdating = value;
				if (!value && Updated != null)
					Updated(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Called by a document after each change of its text.
		/// </summary>
		protected internal virtual void OnDocumentTextChanged(Document document, DocumentModificationEventArgs e)
		{
		}

		private class Scope
		{
			public DynamicLexicalState State;
			public DynamicLexicalScope LexicalScope;
		}

		/// <summary>
		/// Splits text into tokens. At each offset it tries the end patterns of the open scopes
		/// from the outermost in (a match closes that scope and the ones inside it), then the start
		/// patterns of the current state's child states (a match opens that state), then the
		/// current state's own patterns, and else takes one character in the state's default style,
		/// joined to the default token before it when both or neither are white space.
		/// A state with a transition state lexes by that state's children, patterns and style.
		/// </summary>
		internal List<Token> Lex(string text)
		{
			List<Token> tokens = new List<Token>();
			List<Scope> open = new List<Scope>();
			int offset = 0;
			while (offset < text.Length)
			{
				int length = 0;
				for (int i = 0; i < open.Count && length == 0; i++)
				{
					LexicalPatternGroup end = open[i].LexicalScope.EndLexicalPatternGroup;
					length = end == null ? 0 : end.Match(text, offset);
					if (length > 0)
					{
						tokens.Add(new Token(offset, offset + length, end.TokenKey, end.Style, false));
						open.RemoveRange(i, open.Count - i);
					}
				}
				DynamicLexicalState state = open.Count > 0 ? open[open.Count - 1].State : defaultLexicalState;
				if (state != null && state.LexicalStateTransitionLexicalState != null)
					state = state.LexicalStateTransitionLexicalState;
				if (length == 0 && state != null)
				{
					foreach (DynamicLexicalState child in state.ChildLexicalStates)
					{
						foreach (DynamicLexicalScope lexicalScope in child.LexicalScopes)
						{
							LexicalPatternGroup start = lexicalScope.StartLexicalPatternGroup;
							length = start == null ? 0 : start.Match(text, offset);
							if (length > 0)
							{
								tokens.Add(new Token(offset, offset + length, start.TokenKey, start.Style, false));
								Scope scope = new Scope();
								scope.State = child;
								scope.LexicalScope = lexicalScope;
								open.Add(scope);
								break;
							}
						}
						if (length > 0)
							break;
					}
					for (int i = 0; i < state.LexicalPatternGroups.Count && length == 0; i++)
					{
						length = state.LexicalPatternGroups[i].Match(text, offset);
						if (length > 0)
							tokens.Add(new Token(offset, offset + length, state.LexicalPatternGroups[i].TokenKey, state.LexicalPatternGroups[i].Style, false));
					}
				}
				if (length == 0)
				{
					HighlightingStyle style = state != null && state.DefaultHighlightingStyle != null ? state.DefaultHighlightingStyle : highlightingStyles["DefaultStyle"];
					string tokenKey = state != null && state.DefaultTokenKey != null ? state.DefaultTokenKey : "DefaultToken";
					Token last = tokens.Count > 0 ? tokens[tokens.Count - 1] : null;
					if (last != null && last.IsDefault && last.HighlightingStyle == style && last.Key == tokenKey
						&& char.IsWhiteSpace(text[offset]) == char.IsWhiteSpace(text[offset - 1]))
						last.endOffset++;
					else
						tokens.Add(new Token(offset, offset + 1, tokenKey, style, true));
					length = 1;
				}
				offset += length;
			}
			return tokens;
		}

		/// <summary>
		/// Reads a language definition. The format:
		/// <code>
		/// &lt;Language Key="CSharp" Class="optional full name of a SyntaxLanguage class"&gt;
		///   &lt;Style Key="DefaultStyle" ForeColor="Black" BackColor="White" Bold="True" /&gt;
		///   &lt;State Key="DefaultState" Style="DefaultStyle"&gt;
		///     &lt;Pattern Type="Explicit" Key="KeywordToken" Style="KeywordStyle"&gt;if else&lt;/Pattern&gt;
		///     &lt;Pattern Type="RegularExpression" Key="CommentToken" Style="CommentStyle"&gt;//.*$&lt;/Pattern&gt;
		///   &lt;/State&gt;
		/// &lt;/Language&gt;
		/// </code>
		/// Colours are HTML colour names or #RRGGBB, missing ones are empty; Bold is True or
		/// False. A language class is created through its (key, secure) constructor, else a
		/// DynamicSyntaxLanguage is. The state named DefaultState is the default state.
		/// </summary>
		internal static SyntaxLanguage LoadFromXml(Stream stream)
		{
			XmlDocument xml = new XmlDocument();
			xml.Load(stream);
			XmlElement root = xml.DocumentElement;
			string key = root.GetAttribute("Key");
			SyntaxLanguage language = null;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = root.HasAttribute("Class") ? assembly.GetType(root.GetAttribute("Class")) : null;
				if (type != null)
					language = (SyntaxLanguage)Activator.CreateInstance(type, key, false);
			}
			if (language == null)
				language = new DynamicSyntaxLanguage(key, false);
			language.IsUpdating = true;
			foreach (XmlElement style in root.SelectNodes("Style"))
			{
				language.HighlightingStyles.Add(new HighlightingStyle(style.GetAttribute("Key"), null,
					ColorTranslator.FromHtml(style.GetAttribute("ForeColor")), ColorTranslator.FromHtml(style.GetAttribute("BackColor")),
					style.GetAttribute("Bold") == "True" ? DefaultableBoolean.True : DefaultableBoolean.Default, DefaultableBoolean.Default, HighlightingStyleLineStyle.None));
			}
			foreach (XmlElement element in root.SelectNodes("State"))
			{
				DynamicLexicalState state = new DynamicLexicalState(language.LexicalStates.Count, element.GetAttribute("Key"));
				state.DefaultHighlightingStyle = language.HighlightingStyles[element.GetAttribute("Style")];
				foreach (XmlElement pattern in element.SelectNodes("Pattern"))
				{
					state.LexicalPatternGroups.Add(new LexicalPatternGroup(
						(LexicalPatternType)Enum.Parse(typeof(LexicalPatternType), pattern.GetAttribute("Type")),
						pattern.GetAttribute("Key"), language.HighlightingStyles[pattern.GetAttribute("Style")], pattern.InnerText));
				}
				language.LexicalStates.Add(state);
			}
			language.DefaultLexicalState = language.LexicalStates["DefaultState"];
			language.IsUpdating = false;
			return language;
		}
	}
}
