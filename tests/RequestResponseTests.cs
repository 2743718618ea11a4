/*
 * Exercises the request and response editor control and its two-pane container through their
 * public members, menu items, shortcut keys and simulated mouse input. xUnit builds a new instance
 * for every test, so each test starts from Http.Loaded's highlighted control or a freshly filled
 * container, and Dispose closes the form that instance opened. Positions are expressed through
 * Http.Content and IndexOf, so the assertions stay tied to the sample text rather than to fixed
 * offsets.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using Ralvelia.AppScan.Data.Gui.UIBase.DTOs;
using Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting;
using Xunit;

public class RequestResponseTests : IDisposable
{
	/// <summary>
	/// Field initializers run before the constructor body, so the control is already loaded when
	/// editor is read from it.
	/// </summary>
	private readonly RequestResponseSyntaxEditorUserControl control = Http.Loaded();
	private readonly SyntaxEditor editor;

	public RequestResponseTests()
	{
		editor = control.SyntaxEditorObject;
	}

	public void Dispose()
	{
		control.FindForm().Close();
	}

	private string StyleAt(string text)
	{
		return editor.Document.Tokens.GetTokenAtOffset(Http.Content.IndexOf(text)).HighlightingStyle.Key;
	}

	private int CaretLine
	{
		get { return editor.Caret.DocumentPosition.Line; }
	}

	/// <summary>
	/// Gives the zero-based line of the first occurrence of text, since splitting the preceding
	/// text on newlines yields one piece more than the line number. For example, seven newlines
	/// precede "POST", giving 7.
	/// </summary>
	private static int Line(string text)
	{
		return Http.Content.Substring(0, Http.Content.IndexOf(text)).Split('\n').Length - 1;
	}

	/// <summary>
	/// Counts a non-generic sequence such as an indicator layer.
	/// </summary>
	private static int Count(IEnumerable items)
	{
		int count = 0;
		foreach (object item in items)
			count++;
		return count;
	}

	[Fact]
	public void InitializeEditorBuildsTheMenuAndTheHttpLanguage()
	{
		ContextMenuStrip menu = control.SyntaxEditorExUserControl.ContextMenuStripRightClick;
		Assert.Equal(12, menu.Items.IndexOf(control.toolStripMenuItemShowNextValidation));
		Assert.Equal(15, menu.Items.IndexOf(control.toolStripMenuItemExpandAll));
		Assert.Equal("Show next request", control.toolStripMenuItemShowNextRequest.Text);
		Assert.Equal("Language", Http.Item(menu, "toolStripMenuItemLanguageToolStripMenuItem").Text);
		Assert.True(Http.Item(menu, "toolStripMenuItemHTML").Checked);

		// With HTTP colouring on, block delimiters and header parts take the WS style keys, while
		// the body still gets the HTML language's TagStyle.
		Assert.Equal("HTTPBlockDelimiterStyleWS", StyleAt("GET"));
		Assert.Equal("HTTPBlockDelimiterStyleWS", StyleAt("HTTP/1.1 404"));
		Assert.Equal("HTTPHeaderNameStyleWS", StyleAt("Content-Type"));
		Assert.Equal("HTTPHeaderValueStyleWS", StyleAt("two.test"));
		Assert.Equal("TagStyle", StyleAt("<p>first"));

		RequestResponseSyntaxEditorUserControl small = new RequestResponseSyntaxEditorUserControl();
		Http.Show(small);
		// Passing false leaves the validation jump out of the menu.
		small.InitializeEditor(false);
		Assert.Equal(-1, small.SyntaxEditorExUserControl.ContextMenuStripRightClick.Items.IndexOf(small.toolStripMenuItemShowNextValidation));
		small.FindForm().Close();
	}

	[Fact]
	public void TheHttpItemTogglesHeaderColouringAndALanguageChangeKeepsIt()
	{
		ToolStripMenuItem httpItem = Http.Item(control.SyntaxEditorExUserControl.ContextMenuStripRightClick, "toolStripMenuItemHTTP");
		Assert.True(httpItem.Checked);
		httpItem.PerformClick();
		Assert.False(httpItem.Checked);
		// Turning HTTP colouring off drops the WS keys on delimiters and leaves header names in
		// the default style.
		Assert.Equal("HTTPBlockDelimiterStyle", StyleAt("GET"));
		Assert.Equal("DefaultStyle", StyleAt("Host"));
		httpItem.PerformClick();
		Assert.Equal("HTTPHeaderNameStyleWS", StyleAt("Host"));

		// A language change keeps the header colouring that was on. RequestLinesArrayList stays
		// null because Loaded never assigns it.
		Http.Item(control.SyntaxEditorExUserControl.ContextMenuStripRightClick, "toolStripMenuItemXML").PerformClick();
		Assert.Equal("XML", editor.Document.Language.Key);
		Assert.Equal("HTTPHeaderNameStyleWS", StyleAt("Host"));
		Assert.Null(control.RequestLinesArrayList);
	}

	[Fact]
	public void ResetAndEnableControls()
	{
		control.EnableControls(true);
		Assert.True(control.toolStripMenuItemShowNextDeletion.Enabled && control.toolStripMenuItemShowNextRequest.Enabled);
		control.EnableControls(false);
		Assert.False(control.toolStripMenuItemShowNextValidation.Enabled || control.toolStripMenuItemShowNextModification.Enabled);

		// After Reset the text and lists are empty, and both jumps leave the caret at offset 0
		// without throwing.
		control.Reset();
		Assert.Equal(string.Empty, editor.Text);
		Assert.Equal(0, control.RequestsArrayList.Count + control.ResponseArrayList.Count + control.HighlightValidationArrayList.Count);
		control.ShowNextRequest();
		control.ShowNextHighlight(HighlightSectionTypes.HighlightValidation);
		Assert.Equal(0, editor.Caret.Offset);
	}

	[Fact]
	public void HighlightsAndOutlinesFollowTheLists()
	{
		// The checks run twice, the second time after redoing content and highlighting. A rerun
		// must therefore rebuild the same indicators and tooltip rather than add to them, and the
		// validation list must still hold two entries.
		for (int run = 0; run < 2; run++)
		{
			ArrayList layers = new ArrayList();
			foreach (SpanIndicatorLayer layer in editor.Document.SpanIndicatorLayers)
				layers.Add(Count(layer));
			Assert.Equal(new ArrayList { 2, 1, 1, 1, 0 }, layers);
			Assert.Equal(2, control.HighlightValidationArrayList.Count);
			Assert.Equal("<b>Response content</b> 2 of 2, <B>Validation</B> 2 of 2", Http.Hover(editor, Http.Content.IndexOf("second page")));
			control.UpdateContent(Http.Content);
			control.HighlightAndOutlineContent();
		}
		Assert.True(control.toolStripMenuItemShowNextValidation.Enabled);
		Assert.True(control.toolStripMenuItemShowNextModification.Enabled);
		Assert.True(control.toolStripMenuItemShowNextDeletion.Enabled);
		Assert.True(control.toolStripMenuItemShowNextRequest.Enabled);

		OutliningNode root = editor.Document.Outlining.RootNode;
		// Two requests and two responses give four top-level outlines. A request's node starts at
		// the first newline, so the GET line itself stays visible when collapsed.
		Assert.Equal(4, root.Count);
		OutliningNode request = root.FindNode(Http.Content.IndexOf("Host: one"));
		Assert.Equal(Http.Content.IndexOf("\n"), request.StartOffset);
		Assert.Equal(" . . . ", request.CollapsedText);
		// The line that opens the second request gets a light grey top border as a divider.
		Assert.Equal(Color.LightGray, editor.Document.Lines[Line("POST")].BorderTopColor);
		Assert.True(editor.ContentDividersVisible);

		// Collapsing every node removes lines from the display, and expanding all restores every
		// node.
		control.toolStripMenuItemCollapseAll.PerformClick();
		foreach (OutliningNode node in root)
			Assert.False(node.Expanded);
		Assert.Equal(editor.Document.Lines.Count - 9, editor.SelectedView.DisplayLines.Count);
		control.toolStripMenuItemExpandAll.PerformClick();
		foreach (OutliningNode node in root)
			Assert.True(node.Expanded);
	}

	[Fact]
	public void AutoCollapseCollapsesNewOutlinesAndContentUpdatedIsRaised()
	{
		int updated = 0;
		// The handler is subscribed before Reset, so a count of one shows that Reset and
		// UpdateContent raise nothing and that one highlighting pass raises ContentUpdated once.
		control.ContentUpdated += delegate { updated++; };
		control.toolStripMenuItemAutoCollapse.PerformClick();
		Assert.True(control.toolStripMenuItemAutoCollapse.Checked);
		control.Reset();
		control.UpdateContent(Http.Content);
		control.RequestsArrayList.Add(Http.Segment("GET", "one.test\n", HTTPSegmentTypes.Request));
		control.HighlightAndOutlineContent();
		// With auto-collapse checked, the outline made by the next highlighting pass starts
		// collapsed.
		Assert.False(editor.Document.Outlining.RootNode[0].Expanded);
		Assert.Equal(1, updated);
	}

	[Fact]
	public void EmptyTextAndZeroLengthSegmentsChangeNothing()
	{
		int updated = 0;
		control.ContentUpdated += delegate { updated++; };
		// On empty text, highlighting does nothing, not even raising ContentUpdated.
		control.UpdateContent(string.Empty);
		control.HighlightAndOutlineContent();
		Assert.Equal(0, updated);

		control.Reset();
		control.UpdateContent(Http.Content);
		// Zero-length segments, one of them typed Unknown, must create no outline and no
		// indicator, yet the pass still raises ContentUpdated once.
		control.ResponseArrayList.Add(new TextSegment(Http.Content.IndexOf("HTTP/1.1 404"), 0, HTTPSegmentTypes.ResponseContent));
		control.HighlightValidationArrayList.Add(new TextSegment(5, 0, HTTPSegmentTypes.Unknown));
		control.HighlightAndOutlineContent();
		Assert.Equal(0, editor.Document.Outlining.RootNode.Count);
		foreach (SpanIndicatorLayer layer in editor.Document.SpanIndicatorLayers)
			Assert.Equal(0, Count(layer));
		Assert.Equal(1, updated);
	}

	[Fact]
	public void ShowNextHighlightMovesForwardAndWraps()
	{
		int fullContent = 0;
		control.ShowFullContent += delegate { fullContent++; };
		// The validations were added as "second page" and then "first page", but the first jump
		// lands on "first page", so jumps follow document order, not list order.
		control.toolStripMenuItemShowNextValidation.PerformClick();
		Assert.Equal(Line("first page"), CaretLine);
		Assert.Equal("first page", editor.SelectedView.SelectedText);
		control.ShowNextHighlight(HighlightSectionTypes.HighlightValidation);
		Assert.Equal(Line("second page"), CaretLine);
		// After the last validation the jump wraps to offset 0, and the next one starts over. Each
		// of the four jumps raises ShowFullContent.
		control.ShowNextHighlight(HighlightSectionTypes.HighlightValidation);
		Assert.Equal(0, editor.Caret.Offset);
		control.ShowNextHighlight(HighlightSectionTypes.HighlightValidation);
		Assert.Equal(Line("first page"), CaretLine);
		Assert.Equal(4, fullContent);

		// Other section types jump to their single entries and select exactly that text.
		control.ShowNextHighlight(HighlightSectionTypes.RequestModification);
		Assert.Equal("/b", editor.SelectedView.SelectedText);
		control.ShowNextHighlight(HighlightSectionTypes.CustomHighlight);
		Assert.Equal("404", editor.SelectedView.SelectedText);
	}

	[Fact]
	public void AJumpIntoACollapsedRequestExpandsIt()
	{
		// Jumping to the deletion inside the first request expands only that request's node and
		// leaves the second collapsed.
		control.toolStripMenuItemCollapseAll.PerformClick();
		control.toolStripMenuItemShowNextDeletion.PerformClick();
		Assert.True(editor.Document.Outlining.RootNode[0].Expanded);
		Assert.False(editor.Document.Outlining.RootNode[1].Expanded);
		Assert.Equal("Host", editor.SelectedView.SelectedText);
	}

	[Fact]
	public void ShowNextRequestGoesToTheNextRequestLineAndWraps()
	{
		control.toolStripMenuItemShowNextRequest.PerformClick();
		Assert.Equal(Line("POST"), CaretLine);
		control.ShowNextRequest();
		Assert.Equal(0, CaretLine);
		control.ShowNextRequest();
		Assert.Equal(Line("POST"), CaretLine);
	}

	[Fact]
	public void ShortcutKeysRunTheJumps()
	{
		Message message = new Message();
		// ProcessCmdKey returns true for a handled key. Ctrl+R goes to the next request, and
		// Ctrl+M then selects the modification "/b" on that line. Ctrl+V next selects "second
		// page", the first validation after the caret, because "first page" lies earlier.
		Assert.True((bool)Protected.Call(editor.SelectedView, "ProcessCmdKey", message, Keys.Control | Keys.R));
		Assert.Equal(Line("POST"), CaretLine);
		Protected.Call(editor.SelectedView, "ProcessCmdKey", message, Keys.Control | Keys.M);
		Assert.Equal("/b", editor.SelectedView.SelectedText);
		Protected.Call(editor.SelectedView, "ProcessCmdKey", message, Keys.Control | Keys.V);
		Assert.Equal("second page", editor.SelectedView.SelectedText);
	}

	[Fact]
	public void HoverNamesTheBlockAndHighlightAndTheUrl()
	{
		// Tooltips name the enclosing block and its index, followed by any highlight kind and its
		// index. The URL in the first body adds a link hint instead.
		Assert.Equal("<b>Request</b> 1 of 2, <B>Deletion</B> 1 of 1", Http.Hover(editor, Http.Content.IndexOf("Host: one")));
		Assert.Equal("<b>Response content</b> 2 of 2, <B>Validation</B> 2 of 2", Http.Hover(editor, Http.Content.IndexOf("second page")));
		Assert.Equal("<b>Request</b> 2 of 2, <B>Modification</B> 1 of 1", Http.Hover(editor, Http.Content.IndexOf("/b")));
		Assert.Equal("<b>Response content</b> 1 of 2<br/><b>Ctrl+click to follow the link:</b><br/><a>http://one.test/x</a>", Http.Hover(editor, Http.Content.IndexOf("one.test/x")));

		// Once everything is collapsed, hovering the POST line gives line information instead: it
		// is the eighth line, and "POST /b HTTP/1.1" has 16 characters.
		control.toolStripMenuItemCollapseAll.PerformClick();
		Assert.Equal("Line 8 has 16 characters", Http.Hover(editor, Http.Content.IndexOf("POST")));
	}

	[Fact]
	public void HoverEndsARequestOnItsOwnLastLineAndAValidationMayEndTheText()
	{
		string text = "POST /login HTTP/1.1\nHost: three.test\n\npass=secret\nHTTP/1.1 302 Found\nLocation: /home";
		int response = text.IndexOf("HTTP/1.1 302");
		// The request ends once after the body's newline and once right after "secret". Both must
		// keep "pass" in the request and "302" in the response.
		foreach (string requestEnd in new string[] { "secret\n", "secret" })
		{
			control.Reset();
			control.UpdateContent(text);
			control.RequestsArrayList.Add(new TextSegment(0, text.IndexOf(requestEnd) + requestEnd.Length, HTTPSegmentTypes.Request));
			control.ResponseArrayList.Add(new TextSegment(response, text.Length - response, HTTPSegmentTypes.ResponseContent));
			// The validation covers the last five characters, "/home", so it ends exactly at the
			// end of the text.
			control.HighlightValidationArrayList.Add(new TextSegment(text.Length - 5, 5, HTTPSegmentTypes.ResponseContent));
			control.HighlightAndOutlineContent();
			Assert.Equal("<b>Request</b> 1 of 1", Http.Hover(editor, text.IndexOf("pass")));
			Assert.Equal("<b>Response content</b> 1 of 1", Http.Hover(editor, text.IndexOf("302")));
			Assert.Equal("<b>Response content</b> 1 of 1, <B>Validation</B> 1 of 1", Http.Hover(editor, text.IndexOf("home")));
		}
	}

	[Fact]
	public void VirtualLinesWordWrapAndTheListProperties()
	{
		int lines = control.LinesCount;
		// Virtual lines pad the line count. Removing them restores both the count and the text,
		// and adding zero adds nothing.
		control.AddVirtualLines(4);
		Assert.Equal(lines + 4, control.LinesCount);
		control.RemoveVirtualLines();
		Assert.Equal(lines, control.LinesCount);
		Assert.Equal(Http.Content, editor.Text);
		control.AddVirtualLines(0);
		Assert.Equal(lines, control.LinesCount);

		// Each value is assigned twice to check that repeating an assignment is harmless.
		control.WordWrap = true;
		control.WordWrap = true;
		Assert.True(control.WordWrap);
		control.WordWrap = false;
		control.WordWrap = false;
		Assert.False(control.WordWrap);

		// These properties pass through to the inner editor, or store and return the given list
		// itself.
		control.SavedFileName = "saved";
		Assert.Equal("saved", control.SyntaxEditorExUserControl.SavedFileName);
		control.ScrollBarType = ScrollBarType.NoneToUse;
		Assert.Equal(ScrollBarType.NoneToUse, editor.ScrollBarType);
		ArrayList requestLines = new ArrayList();
		control.RequestLinesArrayList = requestLines;
		Assert.Same(requestLines, control.RequestLinesArrayList);
		Assert.NotNull(control.ResponseStatusLinesArrayList);
		Assert.NotNull(control.ErrorMessagesArrayList);
	}
}

public class ContainerTests : IDisposable
{
	private readonly RequestResponseSyntaxEditorUserControlContainer container = new RequestResponseSyntaxEditorUserControlContainer();

	/// <summary>
	/// Both sides are initialized and filled before any mode is set. The original text ends in a
	/// newline, so it has three lines, a count the mode test relies on.
	/// </summary>
	public ContainerTests()
	{
		Http.Show(container);
		container.InitializeEditorTest();
		container.InitializeEditorOriginal();
		container.UpdateContentTest(Http.Content);
		container.UpdateContentOriginal("GET /a HTTP/1.1\nHost: one.test\n");
	}

	public void Dispose()
	{
		container.FindForm().Close();
	}

	/// <summary>
	/// Searches depth first and returns the first control of type T below parent, or null.
	/// </summary>
	private T Find<T>(Control parent) where T : Control
	{
		foreach (Control child in parent.Controls)
		{
			T found = child as T ?? Find<T>(child);
			if (found != null)
				return found;
		}
		return null;
	}

	/// <summary>
	/// The test editor sits in Panel1 and the original in Panel2.
	/// </summary>
	private RequestResponseSyntaxEditorUserControl Editor(bool test)
	{
		SplitContainer split = Find<SplitContainer>(container);
		return Find<RequestResponseSyntaxEditorUserControl>(test ? split.Panel1 : split.Panel2);
	}

	[Fact]
	public void ModesShowOneOrBothSidesAndPadTheShorterOne()
	{
		SplitContainer split = Find<SplitContainer>(container);
		// Showing only the original collapses Panel1 and gives that side its own scroll bars.
		// Showing both sides replaces them with one shared bar and pads the shorter side to the
		// same line count, and leaving that mode removes the padding again.
		container.ControlMode = RequestResponseMode.OriginalRequest;
		Assert.True(split.Panel1Collapsed);
		Assert.Equal(ScrollBarType.Both, container.ScrollBarTypeOriginal);
		container.ControlMode = RequestResponseMode.TestAndOriginalRequest;
		Assert.False(split.Panel1Collapsed || split.Panel2Collapsed);
		Assert.Equal(ScrollBarType.NoneToUse, container.ScrollBarTypeOriginal);
		Assert.Equal(Editor(true).LinesCount, Editor(false).LinesCount);
		container.ControlMode = RequestResponseMode.OriginalRequest;
		Assert.Equal(3, Editor(false).LinesCount);
		container.ControlMode = RequestResponseMode.TestRequest;
		Assert.True(split.Panel2Collapsed);
		Assert.False(split.Panel1Collapsed);
	}

	[Fact]
	public void TheSharedScrollBarMovesBothViewsAndFollowsEither()
	{
		// The mode round trip sets up the two-sided layout again after the longer text is loaded.
		container.UpdateContentTest(Http.Content + new string('\n', 150));
		container.ControlMode = RequestResponseMode.OriginalRequest;
		container.ControlMode = RequestResponseMode.TestAndOriginalRequest;
		ActiproSoftware.WinUICore.ScrollBar bar = Find<ActiproSoftware.WinUICore.ScrollBar>(container);
		// Setting the shared bar scrolls both views to the same first line.
		bar.Value = 5;
		Assert.Equal(5, Editor(true).EditorView.FirstVisibleDisplayLineIndex);
		Assert.Equal(5, Editor(false).EditorView.FirstVisibleDisplayLineIndex);

		// Scrolling either view moves the bar and the other view. A wheel delta of 1200 on the
		// original side scrolls up from 160 to 130.
		Editor(true).EditorView.FirstVisibleDisplayLineIndex = 160;
		Assert.Equal(160, bar.Value);
		Assert.Equal(160, Editor(false).EditorView.FirstVisibleDisplayLineIndex);
		Protected.Call(Editor(false).EditorView, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 1200));
		Assert.Equal(130, bar.Value);
		Assert.Equal(130, Editor(true).EditorView.FirstVisibleDisplayLineIndex);

		// A single view scrolls past the shared bar's range on its own.
		container.ControlMode = RequestResponseMode.TestRequest;
		container.UpdateContentTest(Http.Content + new string('\n', 300));
		Editor(true).EditorView.FirstVisibleDisplayLineIndex = 250;
		Assert.Equal(250, Editor(true).EditorView.FirstVisibleDisplayLineIndex);
	}

	[Fact]
	public void ListsAndCallsReachTheirSideAndOnlyTheTestSideReportsUpdates()
	{
		int updated = 0;
		// Only the test side raises ContentUpdated, so the two highlighting passes count once.
		container.ContentUpdated += delegate { updated++; };
		container.RequestsArrayListTest.Add(Http.Segment("GET", "one.test\n", HTTPSegmentTypes.Request));
		container.RequestModificationArrayListTest.Add(Http.Segment("/a", "/a", HTTPSegmentTypes.Request));
		container.RequestDeletionArrayListOriginal.Add(new TextSegment(0, 3, HTTPSegmentTypes.Request));
		container.HighlightAndOutlineContentTest();
		container.HighlightAndOutlineContentOriginal();
		Assert.Equal(1, updated);
		// The container's list properties return the side editors' own list instances.
		Assert.Same(container.RequestsArrayListTest, Editor(true).RequestsArrayList);
		Assert.Same(container.RequestDeletionArrayListOriginal, Editor(false).RequestDeletionArrayList);
		Assert.Same(container.ResponseStatusLinesArrayListOriginal, Editor(false).ResponseStatusLinesArrayList);
		Assert.Equal(1, Editor(true).SyntaxEditorObject.Document.Outlining.RootNode.Count);

		// Each reset clears only its own side.
		container.ResetTest();
		Assert.Equal(string.Empty, Editor(true).SyntaxEditorObject.Text);
		Assert.NotEqual(string.Empty, Editor(false).SyntaxEditorObject.Text);
		container.ResetOriginal();
		Assert.Equal(string.Empty, Editor(false).SyntaxEditorObject.Text);
	}
}
