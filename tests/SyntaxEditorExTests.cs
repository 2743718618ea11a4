/*
 * Exercises the context menu of the syntax editor user control with xUnit facts, each running on a
 * fresh control shown in a form and filled with the same three-line document. Menu items are found
 * by name and clicked. RightClick sends a right mouse-down to the view so the menu refreshes its
 * enabled states from the current selection. MessagesShownBy runs an action while a timer closes
 * and counts message boxes and hands any other modal dialog to a callback, which lets save errors,
 * the save dialog and printing run without a user. Dispose closes the form after every test.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting;
using Xunit;

public class SyntaxEditorExTests : IDisposable
{
	/// <summary>
	/// Created with the test instance, so it already exists when the constructor shows it.
	/// </summary>
	private readonly SyntaxEditorExUserControl control = new SyntaxEditorExUserControl();
	private readonly Form form;
	private readonly SyntaxEditor editor;

	/// <summary>
	/// The editor text is set last so every test starts from three lines of 10, 19 and 5
	/// characters, which the margin and hover assertions rely on.
	/// </summary>
	public SyntaxEditorExTests()
	{
		form = Http.Show(control);
		control.InitStrings();
		editor = control.SyntaxEditorObject;
		editor.Text = "first line\nsecond line, longer\nthird";
	}

	public void Dispose()
	{
		form.Close();
	}

	/// <summary>
	/// Looks the item up by name in the right-click menu, so a renamed menu item fails here rather
	/// than at an assertion.
	/// </summary>
	private ToolStripMenuItem Item(string name)
	{
		return Http.Item(control.ContextMenuStripRightClick, name);
	}

	/// <summary>
	/// Counts the message boxes shown while the action runs, closing each; another modal dialog
	/// is handed to the given answer.
	/// </summary>
	private static int MessagesShownBy(Action action, Action<Form> answer = null)
	{
		// Counts only message boxes; other dialogs passed to the answer callback are not counted.
		int messages = 0;
		// A Windows Forms timer ticks on the UI thread, so it fires while a modal dialog opened by
		// the action pumps messages and can close that dialog from inside it.
		Timer closer = new Timer();
		closer.Interval = 200;
		closer.Tick += delegate
		{
			// Each tick handles at most one form and then returns, since closing a form changes
			// Application.OpenForms while it is being enumerated; any further dialog waits for the
			// next 200 ms tick.
			foreach (Form open in Application.OpenForms)
			{
				// Message boxes are recognised only by their type name containing "MessageBox".
				if (open.GetType().Name.Contains("MessageBox"))
				{
					messages++;
					open.Close();
					return;
				}
				if (open.Modal && answer != null)
				{
					answer(open);
					return;
				}
			}
		};
		closer.Start();
		action();
		closer.Stop();
		return messages;
	}

	private void RightClick()
	{
		// Invokes OnMouseDown by name with one right-button click at (5, 5).
		Protected.Call(Http.View(control), "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
	}

	/// <summary>
	/// Two clicks switch partial wrap on and off again, so WordWrapChanged fires twice; the
	/// vertical split item stays disabled while wrapping is on.
	/// </summary>
	[Fact]
	public void WordWrapItemTogglesPartialWrapAndTheVerticalSplitItem()
	{
		int wrapped = 0;
		control.WordWrapChanged += delegate { wrapped++; };
		Item("toolStripMenuItemWordWrap").PerformClick();
		Assert.Equal(WordWrapType.Partial, editor.WordWrap);
		Assert.True(Item("toolStripMenuItemWordWrap").Checked);
		Assert.False(Item("toolStripMenuItemSplitWindowDualVertical").Enabled);
		Item("toolStripMenuItemWordWrap").PerformClick();
		Assert.Equal(WordWrapType.None, editor.WordWrap);
		Assert.True(Item("toolStripMenuItemSplitWindowDualVertical").Enabled);
		Assert.Equal(2, wrapped);
		Assert.Equal("Word wrap", Item("toolStripMenuItemWordWrap").Text);
	}

	/// <summary>
	/// The control starts read-only: copy follows the selection, while cut, delete and paste stay
	/// disabled even with all text selected.
	/// </summary>
	[Fact]
	public void SelectAllThenARightClickEnablesCopyButNotCutWhileReadOnly()
	{
		Assert.True(control.ReadOnly);
		RightClick();
		Assert.False(Item("toolStripMenuItemCopy").Enabled);
		Item("toolStripMenuItemSelectAll").PerformClick();
		Assert.Equal(editor.Text, Http.View(control).SelectedText);
		RightClick();
		Assert.True(Item("toolStripMenuItemCopy").Enabled);
		Assert.False(Item("toolStripMenuItemCut").Enabled);
		Assert.False(Item("toolStripMenuItemDelete").Enabled);
		Assert.False(Item("toolStripMenuItemPaste").Enabled);
	}

	/// <summary>
	/// Paste is enabled as soon as ReadOnly is cleared, before any right-click; after one undo,
	/// undo is disabled, so the delete was the only undo step.
	/// </summary>
	[Fact]
	public void DeletingInAWritableDocumentCanBeUndoneAndRedone()
	{
		control.ReadOnly = false;
		Assert.True(Item("toolStripMenuItemPaste").Enabled);
		Item("toolStripMenuItemSelectAll").PerformClick();
		RightClick();
		Assert.True(Item("toolStripMenuItemDelete").Enabled);
		Item("toolStripMenuItemDelete").PerformClick();
		Assert.Equal(string.Empty, editor.Text);
		Assert.True(Item("toolStripMenuItemUndo").Enabled);
		Assert.False(Item("toolStripMenuItemRedo").Enabled);

		Item("toolStripMenuItemUndo").PerformClick();
		Assert.Equal("first line\nsecond line, longer\nthird", editor.Text);
		Assert.False(Item("toolStripMenuItemUndo").Enabled);
		Assert.True(Item("toolStripMenuItemRedo").Enabled);
		Item("toolStripMenuItemRedo").PerformClick();
		Assert.Equal(string.Empty, editor.Text);
	}

	/// <summary>
	/// The first click raises the size by exactly 1; 40 further clicks run into the upper bound,
	/// where the item turns disabled with the size still below 37.
	/// </summary>
	[Fact]
	public void FontSizeStopsAtItsBounds()
	{
		float start = editor.Font.Size;
		Item("toolStripMenuItemInceaseFont").PerformClick();
		Assert.Equal(start + 1, editor.Font.Size);
		for (int i = 0; i < 40; i++)
			Item("toolStripMenuItemInceaseFont").PerformClick();
		Assert.False(Item("toolStripMenuItemInceaseFont").Enabled);
		Assert.True(editor.Font.Size < 37);
		// 40 decreases reach the lower bound, which the assertion places above 1 and at most 3.
		for (int i = 0; i < 40; i++)
			Item("toolStripMenuItemDecreaseFont").PerformClick();
		Assert.False(Item("toolStripMenuItemDecreaseFont").Enabled);
		Assert.True(Item("toolStripMenuItemInceaseFont").Enabled);
		Assert.True(editor.Font.Size <= 3 && editor.Font.Size > 1);
	}

	[Fact]
	public void SaveFileToWritesHtmlRtfAndText()
	{
		// With C# highlighting, "int" is coloured blue, which appears as a styled span in the HTML
		// and as the 0/0/255 entry in the RTF colour table.
		control.LoadSyntaxHighlightingLanguage(SyntaxEditorExUserControl.SyntaxHighlightLanguage.CSharp, false);
		editor.Text = "int x; // note";
		string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		try
		{
			control.SaveFileTo(Path.Combine(folder, "a.html"), false, SyntaxEditorExUserControl.SavingFormat.HTML);
			control.SaveFileTo(Path.Combine(folder, "a.rtf"), false, SyntaxEditorExUserControl.SavingFormat.RTF);
			control.SaveFileTo(Path.Combine(folder, "a.txt"), false, SyntaxEditorExUserControl.SavingFormat.TEXT);

			string html = File.ReadAllText(Path.Combine(folder, "a.html"));
			Assert.Contains("<span style=\"color: Blue;", html);
			Assert.Contains("// note", html);
			string rtf = File.ReadAllText(Path.Combine(folder, "a.rtf"));
			Assert.StartsWith("{\\rtf1", rtf);
			Assert.Contains("\\red0\\green0\\blue255;", rtf);
			// Text format is read back as UTF-16, the encoding it is expected to be written in.
			Assert.Equal("int x; // note", File.ReadAllText(Path.Combine(folder, "a.txt"), Encoding.Unicode));

			// The "none" subfolder does not exist, so the save fails and exactly one message box
			// is shown.
			Assert.Equal(1, MessagesShownBy(() => control.SaveFileTo(Path.Combine(folder, "none", "b.txt"), false, SyntaxEditorExUserControl.SavingFormat.TEXT)));

			control.SavedFileName = "page";
			string chosen = Path.Combine(folder, "page.html");
			// The save dialog's name box holds SavedFileName; the callback replaces it with the
			// full path and presses Save, giving the fourth file counted below.
			MessagesShownBy(() => Item("toolStripMenuItemSave").PerformClick(), delegate(Form dialog)
			{
				foreach (Control part in dialog.Controls)
					if (part is ComboBox && part.Text == "page")
						part.Text = chosen;
				foreach (Control part in dialog.Controls)
					if (part is Button && part.Text == "Save")
						((Button)part).PerformClick();
			});
			Assert.Contains("// note", File.ReadAllText(chosen));
			Assert.Equal(4, Directory.GetFiles(folder).Length);
		}
		finally
		{
			// Runs even when an assertion fails, removing every file the test wrote.
			Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void PrintingWithoutAPrinterShowsAMessage()
	{
		// Precondition: the machine has no printers installed, and each of the three items then
		// shows one message.
		Assert.Equal(0, System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count);
		Assert.Equal(3, MessagesShownBy(delegate
		{
			Item("toolStripMenuItemPrint").PerformClick();
			Item("toolStripMenuItemPrintPreview").PerformClick();
			Item("toolStripMenuItemPageSetup").PerformClick();
		}));
	}

	[Fact]
	public void ViewItemsToggleTheMarginsAndMarks()
	{
		Item("toolStripMenuItemShowLineNumbers").PerformClick();
		Assert.True(editor.LineNumberMarginVisible);
		Item("toolStripMenuItemShowCharactersCount").PerformClick();
		Assert.True(editor.UserMarginVisible);
		// The characters-count item shows the user margin at a width of 50.
		Assert.Equal(50, editor.UserMarginWidth);
		Item("toolStripMenuItemShowCurrentLineHighlighting").PerformClick();
		Assert.True(editor.CurrentLineHighlightingVisible);
		Assert.True(Item("toolStripMenuItemShowCurrentLineHighlighting").Checked);
		Item("toolStripMenuItemShowWhitespaceTabs").PerformClick();
		Item("toolStripMenuItemShowWhitespaceSpaces").PerformClick();
		Item("toolStripMenuItemShowWhitespaceLineEnd").PerformClick();
		Assert.True(editor.WhitespaceTabsVisible && editor.WhitespaceSpacesVisible && editor.WhitespaceLineEndsVisible);

		string margin = null;
		editor.UserMarginPaint += delegate(object sender, UserMarginPaintEventArgs e) { if (e.DocumentLineIndex == 1) margin = e.Text; };
		// Drawing the view into a bitmap raises UserMarginPaint; document line index 1 is the
		// 19-character second line.
		Http.View(control).DrawToBitmap(new System.Drawing.Bitmap(400, 200), new System.Drawing.Rectangle(0, 0, 400, 200));
		Assert.Equal("19", margin);
		Item("toolStripMenuItemShowLineNumbers").PerformClick();
		Assert.False(editor.LineNumberMarginVisible);
	}

	[Fact]
	public void HoveringALineTellsItsLength()
	{
		Assert.Equal("Line 2 has 19 characters", Http.Hover(editor, editor.Text.IndexOf("longer")));
	}

	/// <summary>
	/// The split items behave as a radio group, and a vertical split disables word wrap just as
	/// wrapping disables the vertical split.
	/// </summary>
	[Fact]
	public void SplitItemsSplitTheWindowAndKeepOneCheck()
	{
		Item("toolStripMenuItemSplitWindowDualHorizontal").PerformClick();
		Assert.True(editor.HasHorizontalSplit);
		Assert.True(Item("toolStripMenuItemSplitWindowDualHorizontal").Checked);
		Assert.False(Item("toolStripMenuItemSplitWindowNone").Checked);

		Item("toolStripMenuItemSplitWindowDualVertical").PerformClick();
		Assert.False(editor.HasHorizontalSplit);
		Assert.True(editor.HasVerticalSplit);
		Assert.True(Item("toolStripMenuItemSplitWindowDualVertical").Checked);
		Assert.False(Item("toolStripMenuItemSplitWindowDualHorizontal").Checked);
		Assert.False(Item("toolStripMenuItemWordWrap").Enabled);

		Item("toolStripMenuItemSplitWindowNone").PerformClick();
		Assert.False(editor.HasVerticalSplit || editor.HasHorizontalSplit);
		Assert.True(Item("toolStripMenuItemSplitWindowNone").Checked);
		Assert.True(Item("toolStripMenuItemWordWrap").Enabled);
	}

	[Fact]
	public void EachLanguageItemLoadsItsDefinitionAndChecksOnlyItself()
	{
		// Each key matches both the menu item name suffix and the loaded language key.
		string[] languages = { "Assembly", "BatchFile", "CSharp", "HTML", "INIFile", "Java", "JScript", "MSIL", "Perl", "PHP", "Python", "SQL", "VBDotNet", "VBScript", "XML" };
		int changes = 0;
		control.LanguageChanged += delegate { changes++; };
		foreach (string language in languages)
		{
			Item("toolStripMenuItem" + language).PerformClick();
			Assert.Equal(language, editor.Document.Language.Key);
			foreach (string other in languages)
				Assert.Equal(other == language, Item("toolStripMenuItem" + other).Checked);
		}
		// LanguageChanged fires once per language click.
		Assert.Equal(languages.Length, changes);

		// Clicking the already checked item unloads it, leaving the "Empty" language and no item
		// checked.
		Item("toolStripMenuItemXML").PerformClick();
		Assert.Equal("Empty", editor.Document.Language.Key);
		Assert.False(Item("toolStripMenuItemXML").Checked);
		// Pascal has no menu item here, and loading it leaves the key at "Empty".
		control.LoadSyntaxHighlightingLanguage(SyntaxEditorExUserControl.SyntaxHighlightLanguage.Pascal, false);
		Assert.Equal("Empty", editor.Document.Language.Key);
	}
}
