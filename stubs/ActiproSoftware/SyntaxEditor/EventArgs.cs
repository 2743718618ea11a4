// Stand-in for the ActiproSoftware SyntaxEditor: the enumerations, event arguments and delegates
// of the editor control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
	public enum WordWrapType
	{
		None,
		WordWrap,
		Partial
	}

	public enum ScrollBarType
	{
		Both,
		NoneToUse
	}

	public enum SyntaxEditorSplitType
	{
		None,
		Horizontal,
		Vertical
	}

	public enum SyntaxEditorHitTestTarget
	{
		None,
		IndicatorMargin,
		LineNumberMargin,
		UserMargin,
		DisplayLineText
	}

	public enum LocationToPositionAlgorithm
	{
		Default
	}

	public enum HtmlExportType
	{
		Content,
		Watermark
	}

	public enum LineTerminator
	{
		CrLf,
		Cr,
		Lf
	}

	/// <summary>
	/// What lies under a point of a view.
	/// </summary>
	public class HitTestResult
	{
		private readonly EditorView view;
		private readonly SyntaxEditorHitTestTarget target;
		private readonly int displayLineIndex;
		private readonly IToken token;

		internal HitTestResult(EditorView view, SyntaxEditorHitTestTarget target, int displayLineIndex, IToken token)
		{
			this.view = view;
			this.target = target;
			this.displayLineIndex = displayLineIndex;
			this.token = token;
		}

		public EditorView View
		{
			get { return view; }
		}

		public SyntaxEditorHitTestTarget Target
		{
			get { return target; }
		}

		/// <summary>
		/// The display line under the point, or -1 below the last one.
		/// </summary>
		public int DisplayLineIndex
		{
			get { return displayLineIndex; }
		}

		/// <summary>
		/// The token under the point, or null outside the text.
		/// </summary>
		public IToken Token
		{
			get { return token; }
		}
	}

	public class EditorViewEventArgs : EventArgs
	{
		private readonly EditorView view;

		public EditorViewEventArgs(EditorView view)
		{
			this.view = view;
		}

		public EditorView View
		{
			get { return view; }
		}
	}

	public class EditorViewMouseEventArgs : EditorViewEventArgs
	{
		private readonly HitTestResult hitTestResult;
		private readonly Point location;
		private readonly MouseButtons button;
		private string toolTipText;

		public EditorViewMouseEventArgs(EditorView view, HitTestResult hitTestResult, Point location, MouseButtons button) : base(view)
		{
			this.hitTestResult = hitTestResult;
			this.location = location;
			this.button = button;
		}

		public HitTestResult HitTestResult
		{
			get { return hitTestResult; }
		}

		public Point Location
		{
			get { return location; }
		}

		public MouseButtons Button
		{
			get { return button; }
		}

		/// <summary>
		/// Set by a hover handler: the editor shows it as a tooltip, without its markup tags.
		/// </summary>
		public string ToolTipText
		{
			get { return toolTipText; }
			set { toolTipText = value; }
		}
	}

	public class UserMarginPaintEventArgs : EventArgs
	{
		private readonly Graphics graphics;
		private readonly Rectangle displayLineBounds;
		private readonly int documentLineIndex;
		private readonly bool isFirstDisplayLineForDocumentLine;
		private string text;

		public UserMarginPaintEventArgs(Graphics graphics, Rectangle displayLineBounds, int documentLineIndex, bool isFirstDisplayLineForDocumentLine)
		{
			this.graphics = graphics;
			this.displayLineBounds = displayLineBounds;
			this.documentLineIndex = documentLineIndex;
			this.isFirstDisplayLineForDocumentLine = isFirstDisplayLineForDocumentLine;
		}

		public Graphics Graphics
		{
			get { return graphics; }
		}

		/// <summary>
		/// The user margin's part of the display line.
		/// </summary>
		public Rectangle DisplayLineBounds
		{
			get { return displayLineBounds; }
		}

		public int DocumentLineIndex
		{
			get { return documentLineIndex; }
		}

		public bool IsFirstDisplayLineForDocumentLine
		{
			get { return isFirstDisplayLineForDocumentLine; }
		}

		/// <summary>
		/// Text the editor draws in the margin after the handlers ran.
		/// </summary>
		public string Text
		{
			get { return text; }
			set { text = value; }
		}
	}

	/// <summary>
	/// A button under a view's vertical scroll bar.
	/// </summary>
	public class EditorViewButtonCommand
	{
		private string name;
		private Image image;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public Image Image
		{
			get { return image; }
			set { image = value; }
		}
	}

	public class EditorViewButtonLink
	{
		private readonly EditorViewButtonCommand command;

		internal EditorViewButtonLink(EditorViewButtonCommand command)
		{
			this.command = command;
		}

		public EditorViewButtonCommand Command
		{
			get { return command; }
		}
	}

	public class EditorViewButtonLinkEventArgs : EventArgs
	{
		private readonly EditorViewButtonLink link;

		public EditorViewButtonLinkEventArgs(EditorViewButtonLink link)
		{
			this.link = link;
		}

		public EditorViewButtonLink Link
		{
			get { return link; }
		}
	}

	public class UndoRedoStateChangedEventArgs : EventArgs
	{
	}

	public class SyntaxLanguageEventArgs : EventArgs
	{
	}

	public delegate void EditorViewEventHandler(object sender, EditorViewEventArgs e);
	public delegate void EditorViewMouseEventHandler(object sender, EditorViewMouseEventArgs e);
	public delegate void UserMarginPaintEventHandler(object sender, UserMarginPaintEventArgs e);
	public delegate void EditorViewButtonLinkEventHandler(object sender, EditorViewButtonLinkEventArgs e);
	public delegate void UndoRedoStateChangedEventHandler(object sender, UndoRedoStateChangedEventArgs e);
}
