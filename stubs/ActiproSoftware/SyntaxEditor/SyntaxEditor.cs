// Stand-in for the ActiproSoftware SyntaxEditor control: a document shown in one view, or two when
// split, with margins, word wrap, span indicators, outlining, a caret and selection, and printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ActiproSoftware.Drawing;

namespace ActiproSoftware.SyntaxEditor
{
	public class SyntaxEditor : Control
	{
		private Document document;
		private readonly EditorView primaryView;
		private EditorView secondaryView;
		private EditorView selectedView;
		private readonly Caret caret;
		private readonly Selection selection;
		private readonly SyntaxEditorRenderer rendererResolved = new SyntaxEditorRenderer();
		private readonly PrintSettings printSettings;
		private readonly List<EditorViewButtonCommand> scrollBarBottomButtons = new List<EditorViewButtonCommand>();
		private WordWrapType wordWrap;
		private ScrollBarType scrollBarType;
		private SyntaxEditorSplitType splitType;
		private int horizontalSplitPosition;
		private int verticalSplitPosition;
		private bool lineNumberMarginVisible;
		private bool userMarginVisible;
		private int userMarginWidth = 30;
		private bool indicatorMarginVisible = true;
		private bool whitespaceSpacesVisible;
		private bool whitespaceTabsVisible;
		private bool whitespaceLineEndsVisible;
		private bool currentLineHighlightingVisible;
		private bool contentDividersVisible;
		private bool defaultContextMenuEnabled = true;
		private bool verticalScrollBarHintEnabled;
		private string verticalScrollBarHintDefaultText;
		private int minimumDisplayLineHeight;

		public event EditorViewEventHandler ViewVerticalScroll;
		public event EditorViewEventHandler ViewHorizontalScroll;
		public event EditorViewMouseEventHandler ViewMouseHover;
		public event EditorViewMouseEventHandler ViewMouseDown;
		public event EditorViewButtonLinkEventHandler ViewButtonLinkClicked;
		public event UserMarginPaintEventHandler UserMarginPaint;
		public event UndoRedoStateChangedEventHandler DocumentUndoRedoStateChanged;
		public event EventHandler WordWrapChanged;

		public SyntaxEditor()
		{
			BackColor = SystemColors.Window;
			ForeColor = SystemColors.WindowText;
			caret = new Caret(this);
			selection = new Selection(this);
			printSettings = new PrintSettings(this);
			Document = new Document();
			primaryView = new EditorView(this);
			selectedView = primaryView;
			Controls.Add(primaryView);
		}

		public Document Document
		{
			get { return document; }
			set
			{
				if (document != null)
				{
					document.Changed -= new EventHandler(OnDocumentChanged);
					document.UndoRedoStateChanged -= new EventHandler(OnDocumentUndoRedoStateChanged);
				}
				document = value;
				document.Changed += new EventHandler(OnDocumentChanged);
				document.UndoRedoStateChanged += new EventHandler(OnDocumentUndoRedoStateChanged);
				OnDocumentChanged(this, EventArgs.Empty);
			}
		}

		public override string Text
		{
			get { return document.Text; }
			set { document.Text = value; }
		}

		/// <summary>
		/// The view that was clicked last, at first the main one.
		/// </summary>
		public EditorView SelectedView
		{
			get { return selectedView; }
		}

		public Caret Caret
		{
			get { return caret; }
		}

		internal Selection Selection
		{
			get { return selection; }
		}

		public SyntaxEditorRenderer RendererResolved
		{
			get { return rendererResolved; }
		}

		public PrintSettings PrintSettings
		{
			get { return printSettings; }
		}

		public List<EditorViewButtonCommand> ScrollBarBottomButtons
		{
			get { return scrollBarBottomButtons; }
		}

		public WordWrapType WordWrap
		{
			get { return wordWrap; }
			set
			{
				if (wordWrap == value)
					return;
				wordWrap = value;
				RefreshViews();
				if (WordWrapChanged != null)
					WordWrapChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Both shows each view's own scroll bars; NoneToUse hides them.
		/// </summary>
		public ScrollBarType ScrollBarType
		{
			get { return scrollBarType; }
			set
			{
				scrollBarType = value;
				PerformLayout();
			}
		}

		public SyntaxEditorSplitType SplitType
		{
			get { return splitType; }
			set { splitType = value; }
		}

		/// <summary>
		/// Above zero, the height of the upper of two views.
		/// </summary>
		public int HorizontalSplitPosition
		{
			get { return horizontalSplitPosition; }
			set
			{
				horizontalSplitPosition = Math.Max(0, value);
				PerformLayout();
			}
		}

		/// <summary>
		/// Above zero, the width of the left of two views.
		/// </summary>
		public int VerticalSplitPosition
		{
			get { return verticalSplitPosition; }
			set
			{
				verticalSplitPosition = Math.Max(0, value);
				PerformLayout();
			}
		}

		public bool HasHorizontalSplit
		{
			get { return horizontalSplitPosition > 0; }
		}

		public bool HasVerticalSplit
		{
			get { return verticalSplitPosition > 0; }
		}

		public bool LineNumberMarginVisible
		{
			get { return lineNumberMarginVisible; }
			set { lineNumberMarginVisible = value; RefreshViews(); }
		}

		public bool UserMarginVisible
		{
			get { return userMarginVisible; }
			set { userMarginVisible = value; RefreshViews(); }
		}

		public int UserMarginWidth
		{
			get { return userMarginWidth; }
			set { userMarginWidth = value; RefreshViews(); }
		}

		public bool IndicatorMarginVisible
		{
			get { return indicatorMarginVisible; }
			set { indicatorMarginVisible = value; RefreshViews(); }
		}

		public bool WhitespaceSpacesVisible
		{
			get { return whitespaceSpacesVisible; }
			set { whitespaceSpacesVisible = value; RefreshViews(); }
		}

		public bool WhitespaceTabsVisible
		{
			get { return whitespaceTabsVisible; }
			set { whitespaceTabsVisible = value; RefreshViews(); }
		}

		public bool WhitespaceLineEndsVisible
		{
			get { return whitespaceLineEndsVisible; }
			set { whitespaceLineEndsVisible = value; RefreshViews(); }
		}

		public bool CurrentLineHighlightingVisible
		{
			get { return currentLineHighlightingVisible; }
			set { currentLineHighlightingVisible = value; RefreshViews(); }
		}

		public bool ContentDividersVisible
		{
			get { return contentDividersVisible; }
			set { contentDividersVisible = value; RefreshViews(); }
		}

		public int MinimumDisplayLineHeight
		{
			get { return minimumDisplayLineHeight; }
			set { minimumDisplayLineHeight = value; RefreshViews(); }
		}

		/// <summary>
		/// The stand-in has no menu of its own: a right click shows the ContextMenuStrip.
		/// </summary>
		public bool DefaultContextMenuEnabled
		{
			get { return defaultContextMenuEnabled; }
			set { defaultContextMenuEnabled = value; }
		}

		/// <summary>
		/// This stub only stores the flag and the default text and never shows a hint. SyntaxEditor
		/// shows a hint beside the vertical scroll bar while its thumb is dragged.
		/// </summary>
		public bool VerticalScrollBarHintEnabled
		{
			get { return verticalScrollBarHintEnabled; }
			set { verticalScrollBarHintEnabled = value; }
		}

		public string VerticalScrollBarHintDefaultText
		{
			get { return verticalScrollBarHintDefaultText; }
			set { verticalScrollBarHintDefaultText = value; }
		}

		/// <summary>
		/// Shows the views again after outlining nodes were added or changed.
		/// </summary>
		public void RefreshOutlining()
		{
			RefreshViews();
		}

		public void PrintPreview()
		{
			PrintPreviewDialog dialog = new PrintPreviewDialog();
			dialog.Document = printSettings.PrintDocument;
			dialog.ShowDialog(this);
		}

		public void Print(bool showDialog)
		{
			if (showDialog)
			{
				PrintDialog dialog = new PrintDialog();
				dialog.Document = printSettings.PrintDocument;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
			}
			printSettings.PrintDocument.Print();
		}

		internal IEnumerable<EditorView> Views
		{
			get
			{
				if (primaryView != null)
					yield return primaryView;
				if (secondaryView != null && secondaryView.Visible)
					yield return secondaryView;
			}
		}

		internal void Select(EditorView view)
		{
			selectedView = view;
		}

		/// <summary>
		/// Lays the views' display lines out again and repaints them.
		/// </summary>
		internal void RefreshViews()
		{
			foreach (EditorView view in Views)
				view.RefreshLayout();
		}

		internal void InvalidateViews()
		{
			foreach (EditorView view in Views)
				view.Invalidate();
		}

		internal void OnViewVerticalScroll(EditorView view)
		{
			if (ViewVerticalScroll != null)
				ViewVerticalScroll(this, new EditorViewEventArgs(view));
		}

		internal void OnViewHorizontalScroll(EditorView view)
		{
			if (ViewHorizontalScroll != null)
				ViewHorizontalScroll(this, new EditorViewEventArgs(view));
		}

		internal void OnViewMouseHover(EditorViewMouseEventArgs e)
		{
			if (ViewMouseHover != null)
				ViewMouseHover(this, e);
		}

		internal void OnViewMouseDown(EditorViewMouseEventArgs e)
		{
			if (ViewMouseDown != null)
				ViewMouseDown(this, e);
		}

		internal void OnViewButtonLinkClicked(EditorViewButtonCommand command)
		{
			if (ViewButtonLinkClicked != null)
				ViewButtonLinkClicked(this, new EditorViewButtonLinkEventArgs(new EditorViewButtonLink(command)));
		}

		internal void OnUserMarginPaint(UserMarginPaintEventArgs e)
		{
			if (UserMarginPaint != null)
				UserMarginPaint(this, e);
		}

		internal void OnViewKeyDown(KeyEventArgs e)
		{
			OnKeyDown(e);
		}

		internal void OnViewKeyUp(KeyEventArgs e)
		{
			OnKeyUp(e);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			RefreshViews();
		}

		/// <summary>
		/// Lays out the main view, and beside or below it a second view while a split position is
		/// above zero.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			Rectangle area = ClientRectangle;
			// When both split positions are above zero, this stub still shows only two views and
			// uses the horizontal split. SyntaxEditor can show four views in a four-way split.
			bool split = HasHorizontalSplit || HasVerticalSplit;
			if (split && secondaryView == null)
			{
				secondaryView = new EditorView(this);
				Controls.Add(secondaryView);
			}
			if (secondaryView != null)
				secondaryView.Visible = split;
			if (HasHorizontalSplit)
			{
				int top = Math.Min(horizontalSplitPosition, area.Height);
				primaryView.Bounds = new Rectangle(area.X, area.Y, area.Width, top);
				secondaryView.Bounds = new Rectangle(area.X, area.Y + top + 4, area.Width, Math.Max(0, area.Height - top - 4));
			}
			else if (HasVerticalSplit)
			{
				int left = Math.Min(verticalSplitPosition, area.Width);
				primaryView.Bounds = new Rectangle(area.X, area.Y, left, area.Height);
				secondaryView.Bounds = new Rectangle(area.X + left + 4, area.Y, Math.Max(0, area.Width - left - 4), area.Height);
			}
			else
			{
				primaryView.Bounds = area;
				if (selectedView != primaryView)
					selectedView = primaryView;
			}
			RefreshViews();
		}

		private void OnDocumentChanged(object sender, EventArgs e)
		{
			RefreshViews();
		}

		private void OnDocumentUndoRedoStateChanged(object sender, EventArgs e)
		{
			if (DocumentUndoRedoStateChanged != null)
				DocumentUndoRedoStateChanged(this, new UndoRedoStateChangedEventArgs());
		}
	}

	public class Caret
	{
		private readonly SyntaxEditor editor;
		private int offset;

		internal Caret(SyntaxEditor editor)
		{
			this.editor = editor;
		}

		public int Offset
		{
			get { return Math.Min(offset, editor.Document.Length); }
			set
			{
				offset = Math.Max(0, Math.Min(value, editor.Document.Length));
				editor.InvalidateViews();
			}
		}

		public DocumentPosition DocumentPosition
		{
			get { return editor.Document.OffsetToPosition(offset); }
		}
	}

	/// <summary>
	/// The selected range, from its anchor to the caret.
	/// </summary>
	public class Selection
	{
		private readonly SyntaxEditor editor;
		private int anchor;

		internal Selection(SyntaxEditor editor)
		{
			this.editor = editor;
		}

		public int StartOffset
		{
			get { return Math.Min(Math.Min(anchor, editor.Document.Length), editor.Caret.Offset); }
		}

		public int EndOffset
		{
			get { return Math.Max(Math.Min(anchor, editor.Document.Length), editor.Caret.Offset); }
		}

		public void SelectAll()
		{
			SelectRange(0, editor.Document.Length);
		}

		public void MovePageUp()
		{
			MovePage(-1);
		}

		public void MovePageDown()
		{
			MovePage(1);
		}

		internal void SelectRange(int startOffset, int endOffset)
		{
			anchor = startOffset;
			editor.Caret.Offset = endOffset;
		}

		internal void Collapse()
		{
			anchor = editor.Caret.Offset;
		}

		/// <summary>
		/// Moves the caret and the view by one page of lines.
		/// </summary>
		private void MovePage(int direction)
		{
			EditorView view = editor.SelectedView;
			int page = Math.Max(1, view.VisibleLineCount - 1);
			view.FirstVisibleDisplayLineIndex += direction * page;
			int line = view.DisplayLineIndexOf(editor.Caret.Offset) + direction * page;
			line = Math.Max(0, Math.Min(line, view.DisplayLines.Count - 1));
			editor.Caret.Offset = view.DisplayLines[line].StartOffset;
			Collapse();
		}
	}

	/// <summary>
	/// Printing the document's lines in the editor's font.
	/// </summary>
	public class PrintSettings
	{
		private readonly SyntaxEditor editor;
		private string documentTitle;
		private PrintDocument printDocument;
		private int nextLine;

		internal PrintSettings(SyntaxEditor editor)
		{
			this.editor = editor;
		}

		public string DocumentTitle
		{
			get { return documentTitle; }
			set { documentTitle = value; }
		}

		public PrintDocument PrintDocument
		{
			get
			{
				if (printDocument == null)
				{
					printDocument = new PrintDocument();
					printDocument.BeginPrint += new PrintEventHandler(OnBeginPrint);
					printDocument.PrintPage += new PrintPageEventHandler(OnPrintPage);
				}
				printDocument.DocumentName = documentTitle;
				return printDocument;
			}
		}

		private void OnBeginPrint(object sender, PrintEventArgs e)
		{
			nextLine = 0;
		}

		/// <summary>
		/// This stub prints each document line as plain black text in the editor's font, with no
		/// syntax colouring. SyntaxEditor prints the text highlighted as in the editor.
		/// </summary>
		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			float y = e.MarginBounds.Top;
			float height = editor.Font.GetHeight(e.Graphics);
			DocumentLineCollection lines = editor.Document.Lines;
			while (nextLine < lines.Count && y + height <= e.MarginBounds.Bottom)
			{
				e.Graphics.DrawString(lines[nextLine].Text, editor.Font, Brushes.Black, e.MarginBounds.Left, y);
				y += height;
				nextLine++;
			}
			e.HasMorePages = nextLine < lines.Count;
		}
	}
}
