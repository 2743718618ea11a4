// Stand-in for the ActiproSoftware dynamic languages: languages, lexical states and scopes built in
// code or loaded from XML.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ActiproSoftware.SyntaxEditor.Addons.Dynamic
{
	public class DynamicSyntaxLanguage : SyntaxLanguage
	{
		private string exampleText;

		public DynamicSyntaxLanguage() : this("Dynamic", false)
		{
		}

		/// <summary>
		/// The language starts with a "DefaultStyle" in the control's colours.
		/// </summary>
		public DynamicSyntaxLanguage(string key, bool secure) : base(key)
		{
			HighlightingStyles.Add(new HighlightingStyle("DefaultStyle", null, Color.Empty, Color.Empty));
		}

		public string ExampleText
		{
			get { return exampleText; }
			set { exampleText = value; }
		}
	}

	public enum OutliningNodeAction
	{
		None,
		Start,
		End
	}

	/// <summary>
	/// The tokens a language reads while it outlines; the stand-in outlines only by hand.
	/// </summary>
	public class TokenStream
	{
	}

	public class DynamicOutliningSyntaxLanguage : DynamicSyntaxLanguage
	{
		public DynamicOutliningSyntaxLanguage()
		{
		}

		public DynamicOutliningSyntaxLanguage(string key, bool secure) : base(key, secure)
		{
		}

		public virtual void GetTokenOutliningAction(TokenStream tokenStream, ref string outliningKey, ref OutliningNodeAction tokenAction)
		{
		}
	}

	public class DynamicLexicalState
	{
		private readonly string key;
		private string defaultTokenKey;
		private HighlightingStyle defaultHighlightingStyle;
		private DynamicLexicalState lexicalStateTransitionLexicalState;
		private readonly List<DynamicLexicalScope> lexicalScopes = new List<DynamicLexicalScope>();
		private readonly List<DynamicLexicalState> childLexicalStates = new List<DynamicLexicalState>();
		private readonly List<LexicalPatternGroup> lexicalPatternGroups = new List<LexicalPatternGroup>();

		public DynamicLexicalState(int id, string key)
		{
			this.key = key;
		}

		public string Key
		{
			get { return key; }
		}

		public string DefaultTokenKey
		{
			get { return defaultTokenKey; }
			set { defaultTokenKey = value; }
		}

		public HighlightingStyle DefaultHighlightingStyle
		{
			get { return defaultHighlightingStyle; }
			set { defaultHighlightingStyle = value; }
		}

		/// <summary>
		/// A state whose children, patterns and default style apply inside this state.
		/// </summary>
		public DynamicLexicalState LexicalStateTransitionLexicalState
		{
			get { return lexicalStateTransitionLexicalState; }
			set { lexicalStateTransitionLexicalState = value; }
		}

		public List<DynamicLexicalScope> LexicalScopes
		{
			get { return lexicalScopes; }
		}

		public List<DynamicLexicalState> ChildLexicalStates
		{
			get { return childLexicalStates; }
		}

		public List<LexicalPatternGroup> LexicalPatternGroups
		{
			get { return lexicalPatternGroups; }
		}
	}

	/// <summary>
	/// The patterns that open and close a lexical state.
	/// </summary>
	public class DynamicLexicalScope
	{
		private LexicalPatternGroup startLexicalPatternGroup;
		private LexicalPatternGroup endLexicalPatternGroup;

		public LexicalPatternGroup StartLexicalPatternGroup
		{
			get { return startLexicalPatternGroup; }
			set { startLexicalPatternGroup = value; }
		}

		public LexicalPatternGroup EndLexicalPatternGroup
		{
			get { return endLexicalPatternGroup; }
			set { endLexicalPatternGroup = value; }
		}
	}
}
