using System.Collections;
using System.Drawing;

using ActiproSoftware.ComponentModel;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;

namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting.Languages.Dynamic
{
	/// <summary>
	/// Represents a dynamic syntax language for HTTP messages.
	/// </summary>
	public class HTTPDynamicSyntaxLanguage : DynamicOutliningSyntaxLanguage
	{

		#region Constructors and destructor

		/// <summary>
		/// Initializes a new instance of the HTTPDynamicSyntaxLanguage class.
		/// </summary>
		public HTTPDynamicSyntaxLanguage() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the HTTPDynamicSyntaxLanguage class with a key and secure flag.
		/// </summary>
		/// <param name="key">The key for this new item.</param>
		/// <param name="secure">A value indicating whether to use secure loading.</param>
		public HTTPDynamicSyntaxLanguage(string key, bool secure) : base(key, secure)
		{
		}
			
		#endregion
		
		bool performManualParsing = false;


		#region HighlightingStyle Item
		/// <summary>
		/// Each style has its own key string, so two styles here never share a key.
		/// </summary>
		HighlightingStyle highlightingStyle = new HighlightingStyle("HighlightingStyleKey","HighlightingStyleName", Color.Blue, Color.Transparent, DefaultableBoolean.True, DefaultableBoolean.False, HighlightingStyleLineStyle.Bleed);																							
		#endregion

		#region Members to mark the relevant lines' locations in the document

		/// <summary>
		/// Each list setter replaces the whole list object. Callers that kept the old reference go
		/// on holding the old list, not this one.
		/// </summary>
		private ArrayList linesArrayList = new ArrayList();
		
		/// <summary>
		/// ArrayList is untyped, so the kind of entry stored here is set only by the code that
		/// fills it.
		/// </summary>
		public ArrayList LinesArrayList
		{
			get {return linesArrayList;}
			set {linesArrayList = value;}
		}
		
		#endregion
				
		#region Dependences Highlighting for Analysis results
		
		public bool PerformManualParsing
		{
			get {return performManualParsing;}
			set {performManualParsing = value;}
		}
		#endregion

		#region Define highlighting styles values

		/// <summary>
		/// The request line, bold items, status line and modification styles share a WhiteSmoke
		/// background. The bold flag and text colour tell them apart.
		/// </summary>
		private HighlightingStyle requestLineBoldItemsHighlightingStyle = new HighlightingStyle("RequestLineBoldItemsKey","RequestLineBoldItems",Color.Black, Color.WhiteSmoke, DefaultableBoolean.True, DefaultableBoolean.False, HighlightingStyleLineStyle.Bleed);
		private HighlightingStyle requestLineHighlightingStyle = new HighlightingStyle("RequestLineKey","RequestLine",Color.DarkBlue, Color.WhiteSmoke, DefaultableBoolean.False, DefaultableBoolean.False, HighlightingStyleLineStyle.Bleed);
		private HighlightingStyle responseStatusLineHighlightingStyle = new HighlightingStyle("ResponseStatusLineKey","ResponseStatusLine",Color.Black, Color.WhiteSmoke, DefaultableBoolean.True, DefaultableBoolean.False, HighlightingStyleLineStyle.Bleed);
		private	HighlightingStyle requestModificationHighlightingStyle = new HighlightingStyle("RequestModificationHighlightingStyleKey","RequestModificationHighlightingStyle",Color.Red, Color.WhiteSmoke, DefaultableBoolean.True, DefaultableBoolean.False, HighlightingStyleLineStyle.Bleed);
		/// <summary>
		/// The error style has a transparent background, so its lines stand out only by bold red
		/// text.
		/// </summary>
		private HighlightingStyle requestErrorMessageHighlightingStyle = new HighlightingStyle("RequestErrorMessageHighlightingStyleKey","RequestErrorMessageHighlightingStyle",Color.Red, Color.Transparent, DefaultableBoolean.True, DefaultableBoolean.False, HighlightingStyleLineStyle.Bleed);
		/// <summary>
		/// This colour is separate from requestModificationHighlightingStyle. Setting it does not
		/// change that style's red text within this class.
		/// </summary>
		private Color requestModificationColor = Color.Red;
		
		
		//Arrays to mark the relevant lines' locations in the document
		private ArrayList requestLinesArrayList = new ArrayList();
		private ArrayList responseStatusLinesArrayList= new ArrayList();
		private ArrayList requestModificationLinesArrayList = new ArrayList();
		private ArrayList requestModificationRangeArrayList = new ArrayList(); // for dependency marking performance - keeps the modification lines as a range (start line, end line)
		private ArrayList errorMessagesArrayList = new ArrayList();

		
		public Color RequestModificationColor
		{
			get {return requestModificationColor;}
			set {requestModificationColor = value;}
		}

		public ArrayList RequestLinesArrayList 
		{
			get {return requestLinesArrayList;}
			set {requestLinesArrayList = value;}
		}
		
		public ArrayList ResponseStatusLinesArrayList 
		{
			get {return responseStatusLinesArrayList;}
			set {responseStatusLinesArrayList = value;}
		}

		public ArrayList RequestModificationLinesArrayList 
		{
			get {return requestModificationLinesArrayList;}
			set {requestModificationLinesArrayList = value;}
		}
		
		public ArrayList RequestModificationRangeArrayList 
		{
			get {return requestModificationRangeArrayList;}
			set {requestModificationRangeArrayList = value;}
		}
		
		public ArrayList ErrorMessagesArrayList 
		{
			get {return errorMessagesArrayList;}
			set {errorMessagesArrayList = value;}
		}

		

		#endregion

		#region Highlighting in the TokenOutlining 

		/// <summary>
		/// Occurs when a token matching a defined outlining pattern leaf type is encountered.
		/// </summary>
		/// <param name="tokenStream">The incoming token stream.</param>
		/// <param name="outliningKey">A pointer to the outlining key for the associated token.</param>
		/// <param name="tokenAction">A pointer to the outlining action that should be performed for the associated token.</param>
		public override void GetTokenOutliningAction(TokenStream tokenStream, ref string outliningKey, ref OutliningNodeAction tokenAction)
		{
		}

		/// <summary>
		/// Called after the text has changed in a document.
		/// </summary>
		protected override void OnDocumentTextChanged(Document document, DocumentModificationEventArgs e)
		{
		}
		#endregion
	}
}
