namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting
{
	using System;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Collections;
	using System.Windows.Forms;
	using ActiproSoftware.ComponentModel;
	using ActiproSoftware.SyntaxEditor;
	using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
	using Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting.Languages.Dynamic;
	using Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting.Properties;
	using System.Diagnostics;
	using System.Drawing;

	/// <summary>
	/// A user control to display a request-response.
	/// The user control contains:-
	/// * A syntax edit control, which renders the content with syntax highlighting and outlining.
	/// * Toolbar. Various controls to be placed on other places, e.g. word wrap, annotation.
	/// </summary>
	public partial class RequestResponseSyntaxEditorUserControl : UserControl
	{
		/// <summary>
		/// Holds the start offsets (not line numbers) of every outlined request block, in the order
		/// AddOutlines met them. ShowNextRequest turns each one into a line when it jumps.
		/// </summary>
		private ArrayList requestStartOffsetsArrayList = new ArrayList(); //start offsets of all requests. Use for NextRequest jump

		//Indicator Layers
		private SpanIndicatorLayer validationSpanIndicatorLayer = new SpanIndicatorLayer("Validation", 0);
		private SpanIndicatorLayer requestModificationSpanIndicatorLayer = new SpanIndicatorLayer("Modification", 0);
		private SpanIndicatorLayer requestDeletionSpanIndicatorLayer = new SpanIndicatorLayer("Deletion", 0);
		private SpanIndicatorLayer customHighlightSpanIndicatorLayer = new SpanIndicatorLayer("customHighlight", 0);
		private SpanIndicatorLayer errorMessageSpanIndicatorLayer = new SpanIndicatorLayer("errorMessage", 0);

		//Indicator array lists
		private ArrayList highlightValidationSpanIndicatorsArrayList = new ArrayList();
		private ArrayList requestModificationSpanIndicatorsArrayList = new ArrayList();
		private ArrayList requestDeletionSpanIndicatorsArrayList = new ArrayList();
		private ArrayList customHighlightSpanIndicatorsArrayList = new ArrayList();
		private ArrayList errorMessageSpanIndicatorsArrayList = new ArrayList();

		//raw text range outlining arrays
		private ArrayList requestsArrayList = new ArrayList();
		private ArrayList responseArrayList = new ArrayList();
		private ArrayList highlightValidationArrayList = new ArrayList();
		private ArrayList requestModificationArrayList = new ArrayList();
		private ArrayList requestDeletionArrayList = new ArrayList();
		private ArrayList customHighlightArrayList = new ArrayList();

		//Outline Node Arrays
		private ArrayList requestsOutlineNodesArrayList = new ArrayList();
		private ArrayList responseContentOutlineNodesArrayList = new ArrayList();
		private ArrayList responseOutlineNodesArrayList = new ArrayList();

		/// <summary>
		/// When true, HighlightAndOutlineContent collapses every outline right after building it.
		/// It is toggled from the View menu.
		/// </summary>
		private bool autoCollapseAll = false;
		private bool enableHTTPLanguage = true;

		private string URL = string.Empty;
		/// <summary>
		/// The number of blank lines AddVirtualLines appended to the end of the document, so that
		/// RemoveVirtualLines can take off exactly that many. Zero means none are present.
		/// </summary>
		private int virtualLines;
		private ArrayList httpMethodsArrayList; //Used for startHTTPBlockRegExp
		/// <summary>
		/// The regex used as the start pattern of the HTTP block scope in LoadLanguage. It matches
		/// either a response status line or a request line that begins with one of the methods
		/// listed.
		/// </summary>
		private string startHTTPBlockRegExp;

		public RequestResponseSyntaxEditorUserControl()
		{
			InitializeComponent();
			this.httpMethodsArrayList = new ArrayList();
			this.httpMethodsArrayList.Add("GET");
			this.httpMethodsArrayList.Add("POST");
			this.httpMethodsArrayList.Add("INDEX");
			this.httpMethodsArrayList.Add("PUT");
			this.httpMethodsArrayList.Add("OPTIONS");
			this.httpMethodsArrayList.Add("TRACE");
			this.httpMethodsArrayList.Add("TRACK");
			this.httpMethodsArrayList.Add("SEARCH");
			this.httpMethodsArrayList.Add("GETPROPERTIES");
			this.httpMethodsArrayList.Add("GETATTRIBUTENAMES");
			this.httpMethodsArrayList.Add("DEBUG");
			this.httpMethodsArrayList.Add("MKCOL");
			this.httpMethodsArrayList.Add("PROPFIND");
			// Builds one alternative per method inside a group, e.g.
			// "((GET)|(POST)|...|(PROPFIND)).*\sHTTP/\d\.\d$)". The request line must end in a
			// single-digit HTTP version, such as "GET /a HTTP/1.1".
			string httpMethodRegExp = "((";
			string httpMethodPostRegExp = ".*\\sHTTP/\\d\\.\\d$)";
			foreach (string httpMethod in this.httpMethodsArrayList)
			{
				httpMethodRegExp += "(" + httpMethod + ")|";
			}
			// Drops the trailing "|" left by the loop, so the alternation does not end in an empty
			// branch that would match anything.
			httpMethodRegExp = httpMethodRegExp.Remove(httpMethodRegExp.Length - 1);
			httpMethodRegExp += ")" + httpMethodPostRegExp;
			// Status line alternative, e.g. "HTTP/1.1 200 OK". It allows multi-digit version parts
			// and needs a numeric code followed by a word.
			string startHTTPBlockRegExpSuffix = @"(^HTTP/\d+\.\d+\s\d+\s[\w-]+.*)";
			this.startHTTPBlockRegExp = startHTTPBlockRegExpSuffix + "|" + httpMethodRegExp;
		}

		#region Initialization

		/// <summary>
		/// Performs the initialization of the editor.
		/// Called by code that creates this user control
		/// </summary>
		public void InitializeEditor(bool full)
		{
			this.syntaxEditorExUserControl1.HideShowEditMenuItems(false);

			// The position in the inherited right-click menu where the extra navigation and
			// outlining items are inserted. Each insert moves the next item one slot down, so the
			// six items keep their listed order.
			int index = 12;

			// Only a full editor gets the jump and expand/collapse entries in its context menu.
			// The event wiring below happens in both cases.
			if (full == true)
			{
				syntaxEditorExUserControl1.ContextMenuStripRightClick.Items.Insert(index++, toolStripMenuItemShowNextValidation);
				syntaxEditorExUserControl1.ContextMenuStripRightClick.Items.Insert(index++, toolStripMenuItemShowNextRequest);
				syntaxEditorExUserControl1.ContextMenuStripRightClick.Items.Insert(index++, toolStripSeparator4);
				syntaxEditorExUserControl1.ContextMenuStripRightClick.Items.Insert(index++, toolStripMenuItemExpandAll);
				syntaxEditorExUserControl1.ContextMenuStripRightClick.Items.Insert(index++, toolStripMenuItemCollapseAll);
				syntaxEditorExUserControl1.ContextMenuStripRightClick.Items.Insert(index++, toolStripSeparator1);
			}

			//strings
			Strings.Instance.SetContextMenuStripStrings(this.syntaxEditorExUserControl1.ContextMenuStripRightClick, "SyntaxEditorExUserControl.contextMenuStripRightClick");
			//Assigning the events
			this.syntaxEditorControl.ViewVerticalScroll += new EditorViewEventHandler(syntaxEditorControl_ViewVerticalScroll);
			this.syntaxEditorControl.ViewHorizontalScroll += new EditorViewEventHandler(syntaxEditorControl_ViewHorizontalScroll);
			this.toolStripMenuItemAutoCollapse.Click += new EventHandler(toolStripMenuItemAutoCollapse_Click);
			this.toolStripMenuItemCollapseAll.Click += new EventHandler(toolStripMenuItemCollapseAll_Click);
			this.toolStripMenuItemExpandAll.Click += new EventHandler(toolStripMenuItemExpandAll_Click);
			this.toolStripMenuItemShowNextDeletion.Click += new EventHandler(toolStripMenuItemShowNextDeletion_Click);
			this.toolStripMenuItemShowNextModification.Click += new EventHandler(toolStripMenuItemShowNextModification_Click);
			this.toolStripMenuItemShowNextRequest.Click += new EventHandler(toolStripMenuItemShowNextRequest_Click);
			this.toolStripMenuItemShowNextValidation.Click += new EventHandler(toolStripMenuItemShowNextValidation_Click);
			this.toolStripMenuItemShowNextCustomHighlight.Click += new EventHandler(toolStripMenuItemShowNextCustomHighlight_Click);
			this.toolStripMenuItemHTTP.Click += new EventHandler(toolStripMenuItemHTTP_Click);
			this.toolStripMenuItemShowNextCustomHighlight.Visible = false;
			this.syntaxEditorControl.ViewMouseHover += new EditorViewMouseEventHandler(syntaxEditorControl_ViewMouseHover);
			this.syntaxEditorControl.ViewMouseDown += new EditorViewMouseEventHandler(syntaxEditorControl_ViewMouseDown);
			this.syntaxEditorControl.KeyUp += new KeyEventHandler(syntaxEditorControl_KeyUp);
			this.syntaxEditorControl.KeyDown += new KeyEventHandler(syntaxEditorControl_KeyDown);
			this.syntaxEditorControl.WordWrapChanged += new EventHandler(syntaxEditorControl_WordWrapChanged);
			this.syntaxEditorExUserControl1.LanguageChanged += new EventHandler(syntaxEditorExUserControl1_LanguageChanged);
			// The base HTML language is loaded first because LoadLanguage extends whatever
			// language the document currently holds with the HTTP block state.
			this.syntaxEditorExUserControl1.LoadSyntaxHighlightingLanguage(SyntaxEditorExUserControl.SyntaxHighlightLanguage.HTML, false);
			this.toolStripMenuItemHTTP.Checked = this.enableHTTPLanguage;
			LoadLanguage(this.enableHTTPLanguage);
			// The span indicator layers are added only after the language is set up. Their order
			// here sets the order in which they are added to the document.
			this.syntaxEditorControl.Document.SpanIndicatorLayers.Add(this.validationSpanIndicatorLayer);
			this.syntaxEditorControl.Document.SpanIndicatorLayers.Add(this.requestDeletionSpanIndicatorLayer);
			this.syntaxEditorControl.Document.SpanIndicatorLayers.Add(this.requestModificationSpanIndicatorLayer);
			this.syntaxEditorControl.Document.SpanIndicatorLayers.Add(this.customHighlightSpanIndicatorLayer);
			this.syntaxEditorControl.Document.SpanIndicatorLayers.Add(this.errorMessageSpanIndicatorLayer);

			// Every jump item starts disabled. HighlightSection enables each kind once at least
			// one range of it is marked, and InitMenu enables the request jump only when requests
			// are known.
			this.toolStripMenuItemShowNextRequest.Enabled = false;
			this.toolStripMenuItemShowNextValidation.Enabled = false;
			this.toolStripMenuItemShowNextModification.Enabled = false;
			this.toolStripMenuItemShowNextDeletion.Enabled = false;
			this.toolStripMenuItemShowNextCustomHighlight.Enabled = false;
		}

		#endregion

		/// <summary>
		/// Called by the module when the user wants to jump to the next modification (or deletion), from the menu.
		/// </summary>
		/// <param name="highlightSectionTypes"></param>
		public void ShowNextHighlight(HighlightSectionTypes highlightSectionTypes)
		{
			// Asks the owner to compute the full content first, so the indicators searched below
			// cover the whole document and not only the part shown so far.
			UpdateContent();

			ArrayList spanIndicatorsArrayList = null;
			SpanIndicatorLayer spanIndicatorLayer = null;
			//Determine which spanIndicatorsArrayList and spanIndicatorLayer are in context

			if (highlightSectionTypes == HighlightSectionTypes.HighlightValidation)
			{
				spanIndicatorsArrayList = this.highlightValidationSpanIndicatorsArrayList;
				spanIndicatorLayer = this.validationSpanIndicatorLayer;
			}
			else if (highlightSectionTypes == HighlightSectionTypes.RequestModification)
			{
				spanIndicatorsArrayList = this.requestModificationSpanIndicatorsArrayList;
				spanIndicatorLayer = this.requestModificationSpanIndicatorLayer;
			}
			else if (highlightSectionTypes == HighlightSectionTypes.RequestDeletion)
			{
				spanIndicatorsArrayList = this.requestDeletionSpanIndicatorsArrayList;
				spanIndicatorLayer = this.requestDeletionSpanIndicatorLayer;
			}
			else if (highlightSectionTypes == HighlightSectionTypes.CustomHighlight)
			{
				spanIndicatorsArrayList = this.customHighlightSpanIndicatorsArrayList;
				spanIndicatorLayer = this.customHighlightSpanIndicatorLayer;
			}

			// There is nothing to jump to for an unknown kind, such as ErrorMessage, or when no
			// indicator of the kind was created.
			if (spanIndicatorsArrayList == null || spanIndicatorsArrayList.Count == 0 || spanIndicatorLayer == null)
				return;

			// Falls back to the first indicator, so when nothing lies at or after the caret the
			// jump wraps around to the start.
			SpanIndicator spanIndicator = (SpanIndicator)spanIndicatorsArrayList[0];
			int index;

			// Takes the first indicator whose start is at or after the caret. This relies on the
			// list being in document order, which the sort in HighlightAndOutlineContent provides.
			for (index = 0; index < spanIndicatorsArrayList.Count; index++)
			{
				SpanIndicator currentSpanIndicator = (SpanIndicator)spanIndicatorsArrayList[index];
				DocumentPosition documentPosition = this.syntaxEditorControl.Document.OffsetToPosition(currentSpanIndicator.TextRange.StartOffset);

				if (documentPosition.CompareTo(syntaxEditorControl.Caret.DocumentPosition) >= 0)
				{
					spanIndicator = currentSpanIndicator;
					break;
				}
			}

			//check whether the token to jump to is inside a collapsed node.
			ActiproSoftware.SyntaxEditor.IToken token = this.syntaxEditorControl.Document.Tokens.GetTokenAtOffset(spanIndicator.TextRange.StartOffset);
			// Only top-level outlining nodes are checked. A collapsed top-level node that contains
			// the target token is expanded so the caret does not land inside hidden text.
			foreach (OutliningNode outliningNode in this.syntaxEditorControl.Document.Outlining.RootNode)
			{
				if (token.TextRange.StartOffset >= outliningNode.TextRange.StartOffset && token.TextRange.EndOffset <= outliningNode.TextRange.EndOffset)
				{
					if (outliningNode.Expanded == false)
						outliningNode.ToggleExpansion();
				}
			}

			// The indicator named "0" belongs to the placeholder segment that HighlightSection
			// inserts at index 0. It has no real range, so the view just goes to the top.
			if (spanIndicator.Name == "0") //for the first
			{
				this.syntaxEditorControl.SelectedView.GoToLine(0);
				return;
			}

			// Indicator names are their index strings, so the name identifies which indicator on
			// the layer to move to.
			syntaxEditorControl.SelectedView.GotoNextSpanIndicator(spanIndicatorLayer, spanIndicator.Name);
		}

		/// <summary>
		/// Called by the module when the user wants to jump to the next request, from the menu.
		/// </summary>
		public void ShowNextRequest()
		{
			// With no outlined requests there is no target. The first request is kept as the
			// wrap-around target when the caret is already past the last one.
			if (requestStartOffsetsArrayList.Count == 0)
				return;

			int goToLine = this.syntaxEditorControl.Document.OffsetToPosition((int)requestStartOffsetsArrayList[0]).Line; //for the first

			for (int index = 0; index < requestStartOffsetsArrayList.Count; index++)
			{
				int startOffset = (int)requestStartOffsetsArrayList[index];
				DocumentPosition currentDocumentPosition = this.syntaxEditorControl.Caret.DocumentPosition;

				// Compares lines, not offsets. A request that starts on the caret's own line is
				// skipped, so repeated jumps move forward.
				if (currentDocumentPosition.Line < this.syntaxEditorControl.Document.OffsetToPosition(startOffset).Line)
				{
					goToLine = this.syntaxEditorControl.Document.OffsetToPosition(startOffset).Line;
					break;
				}
			}

			this.syntaxEditorControl.SelectedView.GoToLine(goToLine);
		}

		/// <summary>
		/// Called by the module to reset this usercontrol
		/// </summary>
		public void Reset()
		{
			// Empties every tracking list and the text. The span indicator layers and the language
			// set up in InitializeEditor stay in place.
			this.requestStartOffsetsArrayList.Clear();
			this.highlightValidationSpanIndicatorsArrayList.Clear();
			this.requestModificationSpanIndicatorsArrayList.Clear();
			this.requestDeletionSpanIndicatorsArrayList.Clear();
			this.customHighlightSpanIndicatorsArrayList.Clear();
			this.errorMessageSpanIndicatorsArrayList.Clear();
			this.requestsArrayList.Clear();
			this.responseArrayList.Clear();
			this.highlightValidationArrayList.Clear();
			this.requestModificationArrayList.Clear();
			this.requestDeletionArrayList.Clear();
			this.customHighlightArrayList.Clear();
			this.requestsOutlineNodesArrayList.Clear();
			this.responseContentOutlineNodesArrayList.Clear();
			this.responseOutlineNodesArrayList.Clear();

			this.syntaxEditorControl.Text = string.Empty;
		}

		/// <summary>
		/// Called by the module to enable toolstrip menus.
		/// Some of the toolstrips req. a double click to update the highlights, 
		/// and are thus disabled until this double click is performed.
		/// </summary>
		/// <param name="enabled"></param>
		public void EnableControls(bool enabled)
		{
			// Enables or disables all jump items together, including custom highlight, whose menu
			// item InitializeEditor made invisible.
			this.syntaxEditorExUserControl1.EnableControls(enabled);
			this.toolStripMenuItemShowNextCustomHighlight.Enabled = enabled;
			this.toolStripMenuItemShowNextDeletion.Enabled = enabled;
			this.toolStripMenuItemShowNextModification.Enabled = enabled;
			this.toolStripMenuItemShowNextRequest.Enabled = enabled;
			this.toolStripMenuItemShowNextValidation.Enabled = enabled;
		}

		/// <summary>
		/// Called by the module to update the content in the syntaxEdit control
		/// </summary>
		/// <param name="content"></param>
		public void UpdateContent(string content)
		{
			// Manual parsing is switched on before the text is replaced, so the parser runs its
			// own pass for the new text. InitMenu switches it off again afterwards.
			if(HTTPDynamicSyntaxLanguageParser != null )
				HTTPDynamicSyntaxLanguageParser.PerformManualParsing = true;

			this.syntaxEditorControl.Document.Text = content;
			// Also resets the highlight jump items. They stay disabled until
			// HighlightAndOutlineContent marks new ranges.
			InitMenu();
		}

		//forces the full content of the request to be highlighted/outlined
		public void UpdateContent()
		{
			// Any exception thrown by a ShowFullContent handler is swallowed, because this runs on
			// every scroll and mouse click.
			try
			{
				if (this.ShowFullContent != null)
				{
					this.ShowFullContent(this, EventArgs.Empty);
				}
			}
			catch
			{
				/* no errors should be reported to the user */
			}
		}

		public event EventHandler ShowFullContent;

		/// <summary>
		/// Init the menu upon every change. This is used from external components 
		/// that add text to the editor
		/// </summary>
		private void InitMenu()
		{
			//Turning off the dynamic control.
			if (this.HTTPDynamicSyntaxLanguageParser != null)
				this.HTTPDynamicSyntaxLanguageParser.PerformManualParsing = false;

			// The request jump depends only on whether the caller supplied request segments, not
			// on the text that was just set.
			if (this.requestsArrayList.Count > 0)
				this.toolStripMenuItemShowNextRequest.Enabled = true;
			else
				this.toolStripMenuItemShowNextRequest.Enabled = false;

			this.toolStripMenuItemShowNextValidation.Enabled = false;
			this.toolStripMenuItemShowNextModification.Enabled = false;
			this.toolStripMenuItemShowNextDeletion.Enabled = false;
			this.toolStripMenuItemShowNextCustomHighlight.Enabled = false;
		}

		/// <summary>
		/// Responsible for outlining the HTTP Request and highlighting according to its passed contents
		/// This function is also used to fully compute the content of the request and add the
		/// highlights accordingly. Currently used during the parsing of the scan and triggered
		/// when the module first displays the request of the scan.
		/// </summary>
		public void HighlightAndOutlineContent()
		{
			// On empty text nothing is cleared or rebuilt. Indicators and outlines from earlier
			// content stay until Reset is called.
			if (this.syntaxEditorControl.Text == null || this.syntaxEditorControl.Text == string.Empty)
				return;

			// The indicator lists are rebuilt on every call. The TextSegment lists are kept and
			// only sorted, so the caller must supply them before this runs.
			this.highlightValidationSpanIndicatorsArrayList.Clear();
			this.requestModificationSpanIndicatorsArrayList.Clear();
			this.requestDeletionSpanIndicatorsArrayList.Clear();
			this.customHighlightSpanIndicatorsArrayList.Clear();
			this.errorMessageSpanIndicatorsArrayList.Clear();

			//sorting the arraylists before highlighting them
			this.highlightValidationArrayList.Sort(new TextSegmentComparer());
			this.requestModificationArrayList.Sort(new TextSegmentComparer());
			this.requestDeletionArrayList.Sort(new TextSegmentComparer());
			this.customHighlightArrayList.Sort(new TextSegmentComparer());

			//Highlighting
			HighlightSection(this.highlightValidationArrayList, HighlightSectionTypes.HighlightValidation);
			HighlightSection(this.requestModificationArrayList, HighlightSectionTypes.RequestModification);
			HighlightSection(this.requestDeletionArrayList, HighlightSectionTypes.RequestDeletion);
			HighlightSection(this.customHighlightArrayList, HighlightSectionTypes.CustomHighlight);

			// Outlining must be manual so that the nodes added by AddOutlines are not replaced by
			// the language's automatic outlining.
			this.syntaxEditorControl.Document.Outlining.Mode = OutliningMode.Manual;
			// Cleared here because AddOutlines appends a start offset for every request segment it
			// outlines.
			this.requestStartOffsetsArrayList.Clear();
			AddOutlines(this.requestsArrayList, Strings.Instance.GetString("SyntaxEditorControl.Request"), HTTPSegmentTypes.Request);
			AddOutlines(this.responseArrayList, Strings.Instance.GetString("SyntaxEditorControl.ResponseContent"), HTTPSegmentTypes.ResponseContent);

			// Collapsing already refreshes the nodes. Otherwise RefreshOutlining is needed to show
			// the newly added nodes.
			if (this.autoCollapseAll)
				this.syntaxEditorControl.Document.Outlining.RootNode.CollapseDescendants();
			else
				this.syntaxEditorControl.RefreshOutlining();

			if (this.requestsArrayList.Count > 0)
				this.toolStripMenuItemShowNextRequest.Enabled = true;
			else
				this.toolStripMenuItemShowNextRequest.Enabled = false;

			//Adding the content divider
			this.syntaxEditorControl.ContentDividersVisible = true;

			// Draws a light gray line above the line that follows each response content block. The
			// last document line is never given a border.
			foreach (OutliningNode outliningNode in this.responseContentOutlineNodesArrayList)
			{
				DocumentPosition lastDocumentPosition = this.syntaxEditorControl.Document.OffsetToPosition(outliningNode.EndOffset);
				int lineNumberWithTokenWithContentDivider = lastDocumentPosition.Line;
				if (lineNumberWithTokenWithContentDivider + 1 < this.syntaxEditorControl.Document.Lines.Count - 1)
					this.syntaxEditorControl.Document.Lines[lineNumberWithTokenWithContentDivider + 1].BorderTopColor = Color.LightGray;
			}

			// Raised only after highlighting and outlining are complete, so listeners see the
			// final state.
			if (this.ContentUpdated != null)
				this.ContentUpdated(this, new EventArgs());
		}

		/// <summary>
		/// Adds a content divider to all arraylists passed
		/// </summary>
		/// <param name="arrayList">The arraylist of outlining nodes to add content dividers to</param>
		private void AddContentDivider(ArrayList arrayList)
		{
			// Marks the token just before each node's end as a divider and colors the top border
			// of the line before it. The second to last token of the document is also marked so
			// the final block gets a divider.
			foreach (OutliningNode outliningNode in arrayList)
			{
				ActiproSoftware.SyntaxEditor.IToken lastTokenBeforeContentDivider = this.syntaxEditorControl.Document.Tokens.GetTokenAtOffset(outliningNode.EndOffset - 1);
				if (lastTokenBeforeContentDivider != null)
				{
					lastTokenBeforeContentDivider.ContentDividerType = TokenContentDividerType.ContentDivider; //displaying the content divider after this token
					DocumentPosition lastDocumentPosition = this.syntaxEditorControl.Document.OffsetToPosition(lastTokenBeforeContentDivider.EndOffset);
					int lineNumberWithTokenWithContentDivider = lastDocumentPosition.Line;

					if (lineNumberWithTokenWithContentDivider < this.syntaxEditorControl.Document.Lines.Count - 1)
						this.syntaxEditorControl.Document.Lines[lineNumberWithTokenWithContentDivider - 1].BorderTopColor = Color.Gray;
				}
			}

			this.syntaxEditorControl.Document.Tokens[this.syntaxEditorControl.Document.Tokens.Count - 2].ContentDividerType = TokenContentDividerType.ContentDivider;
			this.syntaxEditorControl.ContentDividersVisible = true;
		}

		/// <summary>
		/// Removes all lines which is att the end of the content (marked as virtual lines)
		/// </summary>
		public void RemoveVirtualLines()
		{
			// Removes lines from the last one backwards. For example, with 10 lines and
			// virtualLines 3, lines 9, 8 and 7 are removed, and the counter returns to zero.
			if (this.virtualLines > 0)
			{
				int lineCount = this.syntaxEditorControl.Document.Lines.Count;

				//remove the virtual lines from the end
				for (int i = lineCount - 1; i >= lineCount - this.virtualLines; i--)
				{
					this.syntaxEditorControl.Document.Lines.RemoveAt(i);
				}
				this.virtualLines = 0;
			}
		}

		/// <summary>
		/// Gets the number of lines to add
		/// </summary>
		/// <param name="virtualLines">The number of lines to add</param>
		public void AddVirtualLines(int virtualLines)
		{
			// Zero or negative counts add nothing and leave the previous counter unchanged.
			if (virtualLines <= 0)
				return;

			this.virtualLines = virtualLines;
			StringBuilder virtualLinesInsert = new StringBuilder();
			// Pads an empty string to N spaces and then turns each space into a newline. For N = 3
			// this gives "   ", which becomes three line breaks appended to the text.
			virtualLinesInsert.AppendFormat("{0,-" + virtualLines + "}", string.Empty);
			virtualLinesInsert.Replace(" ", Environment.NewLine);
			this.syntaxEditorControl.Document.AppendText(virtualLinesInsert.ToString());
			// Appending moves the view, so it is sent back to the top.
			this.syntaxEditorControl.SelectedView.GoToLine(0);
		}

		/// <summary>
		/// Adds one manual outlining node for each segment. The node starts at the end of the
		/// segment's first line, so that line stays visible as the header when the node is
		/// collapsed.
		/// </summary>
		private void AddOutlines(ArrayList arrayList, string collapsedText, HTTPSegmentTypes httpSegmentType)
		{
			TextSegment textSegment = null;

			for (int i = 0; i < arrayList.Count; i++)
			{
				textSegment = (TextSegment)arrayList[i];

				//For now there can be responses with no response content then we won't want to outline it
				if (textSegment.Length < 1)
					continue;

				// Request offsets are recorded by comparing the localized caption, so this only
				// happens for the call that passes the request caption.
				if (collapsedText == Strings.Instance.GetString("SyntaxEditorControl.Request"))
					requestStartOffsetsArrayList.Add(textSegment.Start);

				//bug fix, in some cases the text selection doesn't include the whole of the text that is displayed...
				if (this.syntaxEditorControl.Text.Length >= textSegment.Start + textSegment.Length)
				{
					IOutliningNodeParseData outliningNodeParseData = null;
					DocumentPosition documentPosition = this.syntaxEditorControl.Document.OffsetToPosition(textSegment.Start);
					int lineNumerOfStart = documentPosition.Line;
					int startLineEndOffset = this.syntaxEditorControl.Document.Lines[lineNumerOfStart].EndOffset;
					int lengthLine = this.syntaxEditorControl.Document.Lines[lineNumerOfStart].Length;

					//the outlined end has to be on a complete line
					int outlinedEndlocation = textSegment.Length - lengthLine + startLineEndOffset;

					// A segment that ends on its first line would produce an empty or inverted
					// range, so no node is added for it.
					if (startLineEndOffset < outlinedEndlocation) //needed for responses less than a line, otherwise need to add " " line
					{
						this.syntaxEditorControl.Document.Outlining.Add(outliningNodeParseData, startLineEndOffset, outlinedEndlocation);
						// The node is looked up again by offset to get the instance that was
						// created. Its identity is what GetRelevantToolTipText later uses to tell
						// requests from response contents.
						OutliningNode outliningNode = this.syntaxEditorControl.Document.Outlining.RootNode.FindNode(startLineEndOffset);

						if (outliningNode != null)
						{
							outliningNode.CollapsedText = " . . . ";
							//Saving the nodes
							if (httpSegmentType == HTTPSegmentTypes.Request)
								this.requestsOutlineNodesArrayList.Add(outliningNode);
							else if (httpSegmentType == HTTPSegmentTypes.ResponseContent)
								this.responseContentOutlineNodesArrayList.Add(outliningNode);
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates one span indicator for each segment of the given kind and enables that kind's
		/// jump item. The indicator's name is its index as a string.
		/// </summary>
		private void HighlightSection(ArrayList arrayList, HighlightSectionTypes highlightSectionType)
		{
			TextSegment textSegment = null;

			//Adding an initial TextSegment, that is not used, 
			//it's just there so that outlining will not wipe out the 
			//first TextSegment in the arrayList; it is taken out again at the end
			if (arrayList.Count > 0)
				arrayList.Insert(0, new TextSegment(0, 1, HTTPSegmentTypes.Unknown));
			else
				return;

			for (int index = 0; index < arrayList.Count; index++)
			{
				SpanIndicator spanIndicator = null;
				SpanIndicatorLayer spanIndicatorLayer = null;

				if (highlightSectionType == HighlightSectionTypes.HighlightValidation)
				{
					spanIndicator = new ValidationSpanIndicator(index.ToString());
					highlightValidationSpanIndicatorsArrayList.Add(spanIndicator);
					spanIndicatorLayer = this.validationSpanIndicatorLayer;
					this.toolStripMenuItemShowNextValidation.Enabled = true;
				}
				else if (highlightSectionType == HighlightSectionTypes.RequestModification)
				{
					spanIndicator = new RequestModificationSpanIndicator(index.ToString());

					//Changing the border color to make it more visible if in HTTP language
					if (this.enableHTTPLanguage == true)
						((RequestModificationSpanIndicator)spanIndicator).BorderColor = Color.White;
					else
						((RequestModificationSpanIndicator)spanIndicator).BorderColor = Color.White;

					requestModificationSpanIndicatorsArrayList.Add(spanIndicator);
					spanIndicatorLayer = this.requestModificationSpanIndicatorLayer;
					this.toolStripMenuItemShowNextModification.Enabled = true;
				}
				else if (highlightSectionType == HighlightSectionTypes.RequestDeletion)
				{
					spanIndicator = new RequestDeletionSpanIndicator(index.ToString());
					this.requestDeletionSpanIndicatorsArrayList.Add(spanIndicator);
					spanIndicatorLayer = this.requestDeletionSpanIndicatorLayer;
					this.toolStripMenuItemShowNextDeletion.Enabled = true;
				}
				else if (highlightSectionType == HighlightSectionTypes.CustomHighlight)
				{
					spanIndicator = new CustomHighlightSpanIndicator(index.ToString());
					this.customHighlightSpanIndicatorsArrayList.Add(spanIndicator);
					spanIndicatorLayer = this.customHighlightSpanIndicatorLayer;
					this.toolStripMenuItemShowNextCustomHighlight.Enabled = true;
				}
				else if (highlightSectionType == HighlightSectionTypes.ErrorMessage)
				{
					spanIndicator = new ErrorMessageSpanIndicator(index.ToString());
					this.errorMessageSpanIndicatorsArrayList.Add(spanIndicator);
					spanIndicatorLayer = this.errorMessageSpanIndicatorLayer;
				}

				//the first textSegment is false dummy
				if (index == 0)
					continue;

				textSegment = (TextSegment)arrayList[index];

				if (spanIndicator != null && spanIndicatorLayer != null)
				{
					//bug fix, in some cases the text selection doesn't include the whole of the text that is displayed
					if (this.syntaxEditorControl.Text.Length >= textSegment.Length && textSegment.Length != 0)
					{
						try
						{
							//check if the index has not been added already
							bool alreadyIndexed = false;
							foreach (ActiproSoftware.SyntaxEditor.SpanIndicator previousSpanIndicator in spanIndicatorLayer)
							{
								if (previousSpanIndicator.TextRange.StartOffset == textSegment.Start)
								{
									if (previousSpanIndicator.TextRange.Length == textSegment.Length)
										alreadyIndexed = true;
								}
							}
							// An exception thrown by the layer is ignored, and that segment is left
							// without a highlight.
							if(alreadyIndexed == false && syntaxEditorControl.Document.Length >= textSegment.Start + textSegment.Length)
								spanIndicatorLayer.Add(spanIndicator, textSegment.Start, textSegment.Length);
						}
						catch (Exception)
						{
						}
					}
				}
			}
			arrayList.RemoveAt(0);
		}

		/// <summary>
		/// Parses a token to find a URL and adds it at the beginning of the tooltext
		/// </summary>
		/// <param name="token"></param>
		/// <param name="uRL"></param>
		/// <returns></returns>
		private string FindURLToken(IToken token, ref string uRL)
		{
			if (token == null)
				return string.Empty;

			string tooltipText = string.Empty;
			DocumentPosition documentPosition = this.syntaxEditorControl.Document.OffsetToPosition(token.StartOffset);
			string tokenText = string.Empty;
			DocumentLine documentLine = this.syntaxEditorControl.Document.Lines[documentPosition.Line];

			//Getting the token text
			int spaceBeforeIndex = documentLine.Text.LastIndexOf(" ", documentPosition.Character);
			int spaceAfterIndex = documentLine.Text.IndexOf(" ", documentPosition.Character);

			//bug fix - to some reason the line is being skipped
			if (documentLine.Text.Length < 1 || documentLine.Text.Length < documentPosition.Character + 1)
				return string.Empty;

			//Grabing one until the end of the url - Also notice that we don't want to display the tooltip if hovering a space charachter
			if (documentLine.Text.Substring(documentPosition.Character, 1) != " ")
			{
				if (spaceBeforeIndex == -1 && spaceAfterIndex < -1) //first character and one space
					tokenText = documentLine.Text.Substring(0, spaceAfterIndex);
				else if (spaceBeforeIndex == -1 && spaceAfterIndex == -1) //hovering on the first space		
					tokenText = documentLine.Text;
				else if (spaceBeforeIndex > 0 && spaceAfterIndex > 0 && spaceAfterIndex > spaceBeforeIndex)			//hover in the middle of a url with one space in each side
					tokenText = documentLine.Text.Substring(spaceBeforeIndex, spaceAfterIndex - spaceBeforeIndex);
				else if (spaceBeforeIndex < 0 && spaceAfterIndex > 0)			//hover in the middle of a word at the beginning of a line
					tokenText = documentLine.Text.Substring(0, spaceAfterIndex);
				else							//hover in the middle of a word at the end of a line
					tokenText = documentLine.Text.Substring(spaceBeforeIndex);

				//After finding the token text, checking if it is a url
				tokenText = tokenText.TrimStart(null);	//first the blank space have to be removed
				if (tokenText != string.Empty)
				{
					// Requires a scheme followed by "://". Whether the URL may be opened is
					// checked again in ViewMouseDown.
					Regex regExpressionURL = new Regex(@"^([a-zA-Z]*)://([^:/]*)(:\d*)?(/.*)?");	//checking parts of the URL indepenedly
					Match match = regExpressionURL.Match(tokenText);	//located only in request req line
					if (match.Success)
					{
						uRL = tokenText;
						tooltipText += "<br/><b>" + Strings.Instance.GetString("SyntaxEditorControl.ClickToFollowLink") + "</b><br/><a>" + tokenText + "</a>";
					}
				}
			}

			return tooltipText;
		}

		/// <summary>
		/// Tries to find the block that is relevant to the position outliningNode is located at
		/// Returns the relevant tooltip text to put in the tooltip
		/// </summary>
		/// <param name="outliningNode"></param>
		/// <returns>The relevant tooltip text to put in the tooltip</returns>
		private string GetRelevantToolTipText(OutliningNode outliningNode, ActiproSoftware.SyntaxEditor.IToken token)
		{
			int relevantBlockIndex = 0;
			int totalBlockCount = 0;
			string type = string.Empty;

			// Matching is by node instance, so only nodes saved by AddOutlines are recognized.
			if (this.requestsOutlineNodesArrayList.Contains(outliningNode))
			{
				type = Strings.Instance.GetString("SyntaxEditorControl.Request");
				FindLocations(requestsArrayList, token, ref relevantBlockIndex, ref totalBlockCount);
			}
			else if (this.responseContentOutlineNodesArrayList.Contains(outliningNode))
			{
				type = Strings.Instance.GetString("SyntaxEditorControl.ResponseContent");
				FindLocations(this.responseArrayList, token, ref relevantBlockIndex, ref totalBlockCount);
			}
			else
			{
				return string.Empty;
			}

			return string.Format("<b>" + type + "</b> " + Strings.Instance.GetString("SyntaxEditorControl.BlockX_Of_Y"), relevantBlockIndex, totalBlockCount);
		}

		/// <summary>
		/// Used for tooltip text to find the relevant location of the user mouse hover
		/// </summary>
		/// <param name="arrayListToVerifyWith">Which arraylist to iterate (responseArrayList or requestsArrayList)</param>
		/// <param name="token">The current token</param>
		/// <param name="relevantBlockIndex">Reference, to set as a return value</param>
		private void FindLocations(ArrayList arrayListToVerifyWith, ActiproSoftware.SyntaxEditor.IToken token, ref int relevantBlockIndex, ref int totalBlockCount)
		{
			// The end bound is inclusive, so an offset exactly at a segment's end belongs to that
			// segment. Indices are 1-based. When nothing matches, both outputs keep the values the
			// caller passed, which is 0 here.
			for (int index = 0; index < arrayListToVerifyWith.Count; index++)
			{
				TextSegment textSegment = (TextSegment)arrayListToVerifyWith[index];

				if (textSegment.Start <= token.StartOffset && token.StartOffset <= textSegment.Start + textSegment.Length)
				{
					relevantBlockIndex = index + 1;
					totalBlockCount = arrayListToVerifyWith.Count;
					return;
				}
			}
		}

		/// <summary>
		/// Declaring the HTTP header language to highlight the next lines 
		/// as HTTP Name:Value pairs
		/// </summary>
		/// <returns></returns>
		private SyntaxLanguage GetHTTPHeaderValueLanguage()
		{
			/*Note that lexical state for Name:Value pairs does not keep scope of its state
			 * meaning that we have to deal with all cross language transitions manually
			 * in the end of the dynamic Request\Response language*/
			DynamicSyntaxLanguage httpHeaderValueLanguage = new DynamicSyntaxLanguage("HTTPHeaderValueLanguage", false);
			httpHeaderValueLanguage.ExampleText = "HTTP/1.1 200 OK\r\nSet-Cookie: ASPSESSIONIDCCBDDBRQ=MHDFIIGCLEJNDEGKGDBFEKNL; path=/\r\nContent-Length: 837\r\nServer: Microsoft-IIS/5.0\r\nDate: Mon, 19 Mar 2007 15:32:56 GMT\r\nX-Powered-By: ASP.NET\r\nConnection: Keep-Alive\r\nContent-Type: text/html\r\nCache-control: private\r\n\r\nBla Bla Bla\r\nHeader: Value";

			//overriding the default style tag, so we won't import the previous language
			HighlightingStyle defaultHighlightingStyle = httpHeaderValueLanguage.HighlightingStyles["DefaultStyle"];

			//Create our HTTP Name:Value color highlighting value - black
			httpHeaderValueLanguage.HighlightingStyles.Add(new HighlightingStyle("HTTPHeaderNameStyleWS", null, Color.Black, Color.Empty, DefaultableBoolean.True, DefaultableBoolean.False, HighlightingStyleLineStyle.Solid));
			httpHeaderValueLanguage.HighlightingStyles.Add(new HighlightingStyle("HTTPHeaderNameStyle", null, Color.Black, Color.Empty, DefaultableBoolean.True, DefaultableBoolean.False, HighlightingStyleLineStyle.Solid));
			httpHeaderValueLanguage.HighlightingStyles.Add(new HighlightingStyle("HTTPHeaderValueStyleWS", null, Color.Blue, Color.Empty));

			//Creating our Name:Value lexical state
			DynamicLexicalState httpNameValueLexicalState = new DynamicLexicalState(0, "HTTPHeaderState");
			httpNameValueLexicalState.DefaultTokenKey = "HTTPHeaderDefaultToken";
			httpNameValueLexicalState.DefaultHighlightingStyle = httpHeaderValueLanguage.HighlightingStyles["HTTPHeaderValueStyleWS"];

			//Creating our Name:Value lexical scope
			DynamicLexicalScope httpHeaderValueLexicalScope = new DynamicLexicalScope();
			httpNameValueLexicalState.LexicalScopes.Add(httpHeaderValueLexicalScope);
			// Header names are letters, digits, underscores or hyphens followed by a colon at the
			// start of a line. The rest of the line is styled as a value.
			httpHeaderValueLexicalScope.StartLexicalPatternGroup = new LexicalPatternGroup(LexicalPatternType.RegularExpression, "HTTPHeaderStartToken", httpHeaderValueLanguage.HighlightingStyles["HTTPHeaderNameStyleWS"], @"^[\w-]+:");
			httpHeaderValueLexicalScope.EndLexicalPatternGroup = new LexicalPatternGroup(LexicalPatternType.RegularExpression, "HTTPHeaderEndToken", httpHeaderValueLanguage.HighlightingStyles["HTTPHeaderNameStyle"], "{LineTerminatorMacro}");

			//Adding the lexical state to the language
			httpHeaderValueLanguage.LexicalStates.Add(httpNameValueLexicalState);

			//Creating the new default state
			DynamicLexicalState defaultLexicalState = new DynamicLexicalState(0, "DefaultState");
			defaultLexicalState.DefaultHighlightingStyle = defaultHighlightingStyle;
			defaultLexicalState.ChildLexicalStates.Add(httpNameValueLexicalState);

			//Adding the default
			httpHeaderValueLanguage.LexicalStates.Add(defaultLexicalState);
			httpHeaderValueLanguage.DefaultLexicalState = defaultLexicalState;
			// Building is complete at this point, so the language is switched out of update mode
			// before it is used.
			httpHeaderValueLanguage.IsUpdating = false;

			return httpHeaderValueLanguage;
		}

		/// <summary>
		/// Loads the request\response language into the syntax editor control
		/// </summary>
		private void LoadLanguage(bool enableHTTPLanguage)
		{
			// Adds an HTTP block state to the document's current language. A block starts at a
			// request or status line and ends at a blank line. Any exception is swallowed, which
			// leaves the language as it was partly updated.
			this.enableHTTPLanguage = enableHTTPLanguage;
			try
			{
				//Note that lexical state for HTTP request or response rows does not keep scope of its state
				//meaning that we have to deal with all cross language transitions manually
				//in the end of the dynamic Request\Response language
				this.syntaxEditorControl.Document.Language.IsUpdating = true;
				//Overriding the HTTPBlockDefaultToken, so the color won't be default until it's overrided by the next lexical state
				this.syntaxEditorControl.Document.Language.HighlightingStyles.Add(new HighlightingStyle("HTTPBlockDelimiterStyleWS", null, Color.Black, Color.Empty, DefaultableBoolean.True, DefaultableBoolean.False, HighlightingStyleLineStyle.Solid));
				this.syntaxEditorControl.Document.Language.HighlightingStyles.Add(new HighlightingStyle("HTTPBlockDelimiterStyle", null, Color.Black, Color.Empty));

				//Creating our HTTPBlockState
				DynamicLexicalState httpBlockState = new DynamicLexicalState(0, "HTTPBlockState");
				httpBlockState.DefaultTokenKey = "HTTPBlockDefaultToken";
				httpBlockState.DefaultHighlightingStyle = this.syntaxEditorControl.Document.Language.HighlightingStyles["DefaultStyle"];
				// Header name/value coloring is used only in HTTP mode. Otherwise the block keeps
				// the default style.
				if (enableHTTPLanguage == true)
					httpBlockState.LexicalStateTransitionLexicalState = this.GetHTTPHeaderValueLanguage().LexicalStates["DefaultState"];	//Going back to default state

				/*Need to add the new lexical state to the document but still have it:
				 * 1. Directly linked to the default lexical state [UPDATE]
				 * or 2. The first lexical state to be parsed, dirty?
				 */
				this.syntaxEditorControl.Document.Language.LexicalStates.Add(httpBlockState);	//Have to add it first, so it can be refrenced by other lexical states
				this.syntaxEditorControl.Document.Language.LexicalStates["DefaultState"].ChildLexicalStates.Insert(0, httpBlockState);	//[UPDATE] we want this to be the first

				//Creating our lexical scope, its start pattern and end pattern
				DynamicLexicalScope httpBlockLexicalScope = new DynamicLexicalScope();
				httpBlockState.LexicalScopes.Add(httpBlockLexicalScope);
				string highlightingStyleType = string.Empty;

				if (enableHTTPLanguage == true)
					highlightingStyleType = "HTTPBlockDelimiterStyleWS";
				else
					highlightingStyleType = "HTTPBlockDelimiterStyle";

				httpBlockLexicalScope.StartLexicalPatternGroup = new LexicalPatternGroup(LexicalPatternType.RegularExpression, "HTTPBlockStartToken", this.syntaxEditorControl.Document.Language.HighlightingStyles[highlightingStyleType], this.startHTTPBlockRegExp);
				// Two line terminators in a row, meaning a blank line, close the block. So only
				// the request or status line and the headers are in block scope.
				httpBlockLexicalScope.EndLexicalPatternGroup = new LexicalPatternGroup(LexicalPatternType.RegularExpression, "HTTPBlockEndToken", this.syntaxEditorControl.Document.Language.HighlightingStyles["HTTPBlockDelimiterStyle"], "{LineTerminatorMacro}" + "{2}");

				//Setting the language to editing mode
				this.syntaxEditorControl.Document.Language.IsUpdating = false;
			}
			catch (Exception)
			{
			}
		}

		#region Events

		private void toolStripMenuItemHTTP_Click(object sender, EventArgs e)
		{
			// The check mark is toggled by hand, and the base language is loaded afresh so the
			// HTTP block state is rebuilt on it to match the new state.
			this.toolStripMenuItemHTTP.Checked = !this.toolStripMenuItemHTTP.Checked;
			this.syntaxEditorExUserControl1.LoadSyntaxHighlightingLanguage(this.syntaxEditorExUserControl1.CurrentSyntaxHighlightLanguage, false);

			if (this.toolStripMenuItemHTTP.Checked == true)
				LoadLanguage(true);
			else
				LoadLanguage(false);
		}

		private void toolStripMenuItemShowNextCustomHighlight_Click(object sender, EventArgs e)
		{
			ShowNextHighlight(HighlightSectionTypes.CustomHighlight);
		}

		private void toolStripMenuItemShowNextValidation_Click(object sender, EventArgs e)
		{
			ShowNextHighlight(HighlightSectionTypes.HighlightValidation);
		}

		private void toolStripMenuItemShowNextRequest_Click(object sender, EventArgs e)
		{
			ShowNextRequest();
		}

		private void toolStripMenuItemShowNextModification_Click(object sender, EventArgs e)
		{
			ShowNextHighlight(HighlightSectionTypes.RequestModification);
		}

		private void toolStripMenuItemShowNextDeletion_Click(object sender, EventArgs e)
		{
			ShowNextHighlight(HighlightSectionTypes.RequestDeletion);
		}

		private void toolStripMenuItemExpandAll_Click(object sender, EventArgs e)
		{
			this.syntaxEditorControl.Document.Outlining.RootNode.ExpandDescendants();
		}

		private void toolStripMenuItemCollapseAll_Click(object sender, EventArgs e)
		{
			this.syntaxEditorControl.Document.Outlining.RootNode.CollapseDescendants();
			this.syntaxEditorControl.SelectedView.GoToLine(0);
		}

		private void toolStripMenuItemAutoCollapse_Click(object sender, EventArgs e)
		{
			toolStripMenuItemAutoCollapse.Checked = !toolStripMenuItemAutoCollapse.Checked;
			this.autoCollapseAll = toolStripMenuItemAutoCollapse.Checked;
		}

		private void syntaxEditorExUserControl1_LanguageChanged(object sender, EventArgs e)
		{
			// When the base language changes, the HTTP block state has to be added again to the
			// new language, using the current mode.
			if (this.enableHTTPLanguage == true)
				LoadLanguage(true);
			else
				LoadLanguage(false);
		}

		/// <summary>
		/// Ctrl + Left mouse click should open the URL that the mouse is currently over
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void syntaxEditorControl_ViewMouseDown(object sender, EditorViewMouseEventArgs e)
		{
			// Ctrl+left click opens the URL found by the last hover. Only absolute http or https
			// URIs are started, and any other string is ignored.
			if (e.Button == MouseButtons.Left && ModifierKeys == Keys.Control)
			{
				if (this.URL != string.Empty)
				{
					Uri uri;
					if (Uri.TryCreate(this.URL, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
						Process.Start(this.URL);
				}
				this.syntaxEditorControl.Cursor = Cursors.Default;
			}
			// Runs on every mouse down, whether or not a link was followed.
			UpdateContent();
		}

		private void syntaxEditorExUserControl1_FindPanelVisibleChanged(object sender, EventArgs e)
		{
			if (this.FindPanelVisibleChanged != null)
				this.FindPanelVisibleChanged(this, new EventArgs());
		}

		private void syntaxEditorControl_DocumentSyntaxLanguageLoading(object sender, SyntaxLanguageEventArgs e)
		{
		}

		private void syntaxEditorControl_ViewVerticalScroll(object sender, EditorViewEventArgs e)
		{
			// Scrolling can reveal content that was not computed yet, so the full content is
			// requested before the event is forwarded.
			UpdateContent();
			if (this.ViewVerticalScroll != null)
			{
				this.ViewVerticalScroll(this, new EventArgs());
			}
		}

		private void syntaxEditorControl_ViewHorizontalScroll(object sender, EditorViewEventArgs e)
		{
			UpdateContent();
		}

		private void syntaxEditorControl_KeyUp(object sender, KeyEventArgs e)
		{
			// Releasing any key brings the hand cursor that KeyDown shows over a link back to the
			// default.
			this.syntaxEditorControl.Cursor = Cursors.Default;
		}

		private void syntaxEditorControl_KeyDown(object sender, KeyEventArgs e)
		{
			// The hand cursor is shown only while Ctrl is held and the last hover found a URL.
			if ((e.Modifiers == Keys.Control) && (this.URL != string.Empty))
			{
				this.syntaxEditorControl.Cursor = Cursors.Hand;
			}
		}

		private void syntaxEditorControl_ViewMouseHover(object sender, EditorViewMouseEventArgs e)
		{
			// With no token under the mouse there is no tooltip, and the cursor is reset.
			if (e.HitTestResult.Token == null)
			{
				this.Cursor = Cursors.Default;
				return;
			}

			string tooltipText = string.Empty;

			//Iterating over all parent blocks
			for (int outliningNodeIndex = 0; outliningNodeIndex < this.syntaxEditorControl.Document.Outlining.RootNode.Count; outliningNodeIndex++)
			{
				//Getting text markers of the parent line to determine if the user mouse is within the node
				OutliningNode outliningNode = this.syntaxEditorControl.Document.Outlining.RootNode[outliningNodeIndex];
				int topLine = this.syntaxEditorControl.Document.OffsetToPosition(outliningNode.TextRange.StartOffset).Line;
				//without the -1 in some cases the tooltip for request will appear also for responses.
				int lastLine = syntaxEditorControl.Document.OffsetToPosition(outliningNode.EndOffset - 1).Line;

				// Moving back one line includes the block's header line, which sits just before
				// the node's start, in the hit test.
				if (topLine > 0)
					topLine--;

				if (this.syntaxEditorControl.Document.Lines[topLine].StartOffset <= e.HitTestResult.Token.StartOffset && e.HitTestResult.Token.EndOffset <= this.syntaxEditorControl.Document.Lines[lastLine].EndOffset)
				{
					if (outliningNode != null && outliningNode.Expanded == false)
					{
						Cursor = Cursors.Default;
						return;
					}
					else if (outliningNode != null && outliningNode.Count > 0) //if returning from collapsed, changing outliningNode
					{
						DocumentPosition documentPosition = this.syntaxEditorControl.Document.OffsetToPosition(e.HitTestResult.Token.StartOffset);
						int line = documentPosition.Line;
						int startLineEndOffset = this.syntaxEditorControl.Document.Lines[line].EndOffset;
						outliningNode = outliningNode.FindNode(startLineEndOffset);

						if (outliningNode != null && outliningNode.Expanded == true)
						{
							tooltipText = GetRelevantToolTipText(outliningNode, e.HitTestResult.Token);
							break;
						}
						else
							return; //node not expanded
					}
					else if (outliningNode != null) //parent node
					{
						tooltipText = GetRelevantToolTipText(outliningNode, e.HitTestResult.Token);
						break;
					}
				}
			}

			bool hoveringValidationHighlight = false;

			// Checks the kinds in order: validation, then modification, then deletion and custom.
			// Only the first matching kind is added. A deletion hit sets the modification flag, so
			// a custom highlight is then not added. The loops start at 1 to skip the placeholder
			// indicator.
			for (int spanIndicatorIndex = 1; spanIndicatorIndex < highlightValidationSpanIndicatorsArrayList.Count; spanIndicatorIndex++)
			{
				SpanIndicator spanIndicator = (SpanIndicator)highlightValidationSpanIndicatorsArrayList[spanIndicatorIndex];
				int documentOffset = this.syntaxEditorControl.SelectedView.LocationToOffset(e.Location, LocationToPositionAlgorithm.Default);

				if (spanIndicator.TextRange.StartOffset <= documentOffset && documentOffset <= (spanIndicator.TextRange.StartOffset + spanIndicator.TextRange.Length)) //token is in a searchSpanIndicator
				{
					tooltipText += ", <B>" + Strings.Instance.GetString("SyntaxEditorControl.Validation") + "</B> " + string.Format(Strings.Instance.GetString("SyntaxEditorControl.BlockX_Of_Y"), spanIndicatorIndex, highlightValidationSpanIndicatorsArrayList.Count - 1);		//spanIndicator indexes are differed by 1, since the first one is a dummy
					hoveringValidationHighlight = true;
					break;
				}
			}
			bool hoveringRequestModificationHighlight = false;
			if (!hoveringValidationHighlight)
			{
				for (int spanIndicatorIndex = 1; spanIndicatorIndex < requestModificationSpanIndicatorsArrayList.Count; spanIndicatorIndex++)
				{
					SpanIndicator spanIndicator = (SpanIndicator)requestModificationSpanIndicatorsArrayList[spanIndicatorIndex];
					int documentOffset = this.syntaxEditorControl.SelectedView.LocationToOffset(e.Location, LocationToPositionAlgorithm.Default);

					if (spanIndicator.TextRange.StartOffset <= documentOffset && documentOffset <= (spanIndicator.TextRange.StartOffset + spanIndicator.TextRange.Length)) //token is in a searchSpanIndicator
					{
						tooltipText += ", <B>" + Strings.Instance.GetString("SyntaxEditorControl.RequestModification") + "</B> " + string.Format(Strings.Instance.GetString("SyntaxEditorControl.BlockX_Of_Y"), spanIndicatorIndex, requestModificationSpanIndicatorsArrayList.Count - 1);		//spanIndicator indexes are differed by 1, since the first one is a dummy
						hoveringRequestModificationHighlight = true;
						break;
					}
				}
			}

			if (!hoveringValidationHighlight && !hoveringRequestModificationHighlight)
			{
				for (int spanIndicatorIndex = 1; spanIndicatorIndex < this.requestDeletionSpanIndicatorsArrayList.Count; spanIndicatorIndex++)
				{
					SpanIndicator spanIndicator = (SpanIndicator)requestDeletionSpanIndicatorsArrayList[spanIndicatorIndex];
					int documentOffset = this.syntaxEditorControl.SelectedView.LocationToOffset(e.Location, LocationToPositionAlgorithm.Default);

					if (spanIndicator.TextRange.StartOffset <= documentOffset && documentOffset <= (spanIndicator.TextRange.StartOffset + spanIndicator.TextRange.Length)) //token is in a searchSpanIndicator
					{
						tooltipText += ", <B>" + Strings.Instance.GetString("SyntaxEditorControl.RequestDeletion") + "</B> " + string.Format(Strings.Instance.GetString("SyntaxEditorControl.BlockX_Of_Y"), spanIndicatorIndex, requestDeletionSpanIndicatorsArrayList.Count - 1);		//spanIndicator indexes are differed by 1, since the first one is a dummy
						hoveringRequestModificationHighlight = true;
						break;
					}
				}
			}

			if (!hoveringValidationHighlight && !hoveringRequestModificationHighlight)
			{
				for (int spanIndicatorIndex = 1; spanIndicatorIndex < this.customHighlightSpanIndicatorsArrayList.Count; spanIndicatorIndex++)
				{
					SpanIndicator spanIndicator = (SpanIndicator)customHighlightSpanIndicatorsArrayList[spanIndicatorIndex];
					int documentOffset = this.syntaxEditorControl.SelectedView.LocationToOffset(e.Location, LocationToPositionAlgorithm.Default);

					if (spanIndicator.TextRange.StartOffset <= documentOffset && documentOffset <= (spanIndicator.TextRange.StartOffset + spanIndicator.TextRange.Length)) //token is in a searchSpanIndicator
					{
						tooltipText += ", <B>" + Strings.Instance.GetString("SyntaxEditorControl.CustomHighlight") + "</B> " + string.Format(Strings.Instance.GetString("SyntaxEditorControl.BlockX_Of_Y"), spanIndicatorIndex, customHighlightSpanIndicatorsArrayList.Count - 1);		//spanIndicator indexes are differed by 1, since the first one is a dummy
						hoveringRequestModificationHighlight = true;
						break;
					}
				}
			}

			//Adding the URL to the tooltip text and setting the mouse pointer to hand
			this.URL = string.Empty;
			tooltipText += this.FindURLToken(e.HitTestResult.Token, ref this.URL);
			if (this.URL == string.Empty)
				this.Cursor = Cursors.Default;

			// An empty string means no tooltip is set.
			if (tooltipText != string.Empty)
				e.ToolTipText = tooltipText;
		}

		private void syntaxEditorControl_WordWrapChanged(object sender, EventArgs e)
		{
			if (this.WordWrapChanged != null)
				this.WordWrapChanged(this, new EventArgs()); //fires back word wrap event, same as fired from the word wrap
		}

		#endregion

		#region Content Changed

		public event EventHandler ContentUpdated;

		#endregion

		#region Find Panel Visible

		public event EventHandler FindPanelVisibleChanged;

		#endregion

		#region Word Wrap Chanegd

		public event EventHandler WordWrapChanged;

		#endregion

		#region ViewVerticalScroll

		public event EventHandler ViewVerticalScroll;

		#endregion

		#region properties

		public string SavedFileName
		{
			get
			{
				return this.syntaxEditorExUserControl1.SavedFileName;
			}

			set
			{
				this.syntaxEditorExUserControl1.SavedFileName = value;
			}
		}

		//This property is used to set\get word Wrap (uses event) instread of using the syntax editor
		//so we won't have a deadlock
		public bool WordWrap
		{
			set
			{
				if (value != this.WordWrap)
					this.syntaxEditorExUserControl1.SetWordWrap();
			}

			get
			{
				return (this.syntaxEditorControl.WordWrap == WordWrapType.Partial);
			}
		}

		public ActiproSoftware.SyntaxEditor.SyntaxEditor SyntaxEditorObject
		{
			get
			{
				return this.syntaxEditorControl;
			}
		}

		public SyntaxEditorExUserControl SyntaxEditorExUserControl
		{
			get
			{
				return this.syntaxEditorExUserControl1;
			}
		}

		/// <summary>
		/// Returns the dynamic language parser for HTTP Request\Response
		/// </summary>
		private HTTPDynamicSyntaxLanguage HTTPDynamicSyntaxLanguageParser
		{
			get
			{
				//Checking whether the document language is our parser
				if (this.syntaxEditorControl.Document.Language != null)
				{
					// Null whenever the document uses a language other than the HTTP dynamic
					// language. The parser-backed properties below then return null, and their
					// setters do nothing.
					if (this.syntaxEditorControl.Document.Language as HTTPDynamicSyntaxLanguage != null)
						return (HTTPDynamicSyntaxLanguage)this.syntaxEditorControl.Document.Language;
				}

				return null;
			}
		}

		/// <summary>
		/// The syntax editor control
		/// </summary>
		private ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditorControl
		{
			get
			{
				return this.syntaxEditorExUserControl1.syntaxEditorControl;
			}
		}

		public int LinesCount
		{
			get
			{
				return this.syntaxEditorExUserControl1.syntaxEditorControl.Document.Lines.Count;
			}
		}

		public EditorView EditorView
		{
			get
			{
				return this.syntaxEditorControl.SelectedView;
			}
		}

		public ActiproSoftware.SyntaxEditor.ScrollBarType ScrollBarType
		{
			get
			{
				return this.syntaxEditorControl.ScrollBarType;
			}
			set
			{
				this.syntaxEditorControl.ScrollBarType = value;
			}
		}

		/// <summary>
		/// Replacing one of these lists has no effect until HighlightAndOutlineContent runs again.
		/// HighlightSection inserts a placeholder at the front of the list that is assigned here.
		/// </summary>
		public ArrayList RequestModificationArrayList
		{
			get
			{
				return this.requestModificationArrayList;
			}
			set
			{
				this.requestModificationArrayList = value;
			}
		}

		public ArrayList RequestDeletionArrayList
		{
			get
			{
				return this.requestDeletionArrayList;
			}
			set
			{
				this.requestDeletionArrayList = value;
			}
		}

		public ArrayList CustomHighlightArrayList
		{
			get
			{
				return this.customHighlightArrayList;
			}
			set
			{
				this.customHighlightArrayList = value;
			}
		}

		public ArrayList HighlightValidationArrayList
		{
			get
			{
				return this.highlightValidationArrayList;
			}
			set
			{
				this.highlightValidationArrayList = value;
			}
		}

		public ArrayList RequestsArrayList
		{
			get
			{
				return this.requestsArrayList;
			}
			set
			{
				this.requestsArrayList = value;
			}
		}

		public ArrayList ResponseArrayList
		{
			get
			{
				return this.responseArrayList;
			}
			set
			{
				this.responseArrayList = value;
			}
		}

		public ArrayList RequestLinesArrayList
		{
			get
			{
				if (this.HTTPDynamicSyntaxLanguageParser != null)
					return this.HTTPDynamicSyntaxLanguageParser.RequestLinesArrayList;
				else
					return null;
			}
			set
			{
				if (this.HTTPDynamicSyntaxLanguageParser != null)
					this.HTTPDynamicSyntaxLanguageParser.RequestLinesArrayList = value;
			}
		}

		public ArrayList ResponseStatusLinesArrayList
		{
			get
			{
				if (this.HTTPDynamicSyntaxLanguageParser != null)
					return this.HTTPDynamicSyntaxLanguageParser.ResponseStatusLinesArrayList;
				else
					return null;

			}
			set
			{
				if (this.HTTPDynamicSyntaxLanguageParser != null)
					this.HTTPDynamicSyntaxLanguageParser.ResponseStatusLinesArrayList = value;
			}
		}

		public ArrayList ErrorMessagesArrayList
		{
			get
			{
				if (this.HTTPDynamicSyntaxLanguageParser != null)
					return this.HTTPDynamicSyntaxLanguageParser.ErrorMessagesArrayList;
				else
					return null;
			}
			set
			{
				if (this.HTTPDynamicSyntaxLanguageParser != null)
					this.HTTPDynamicSyntaxLanguageParser.ErrorMessagesArrayList = value;
			}
		}

		#endregion
	}
}
