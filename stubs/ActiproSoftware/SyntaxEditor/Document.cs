// Stand-in for the ActiproSoftware SyntaxEditor document: the text (line ends kept as "\n"), its
// lines, tokens, undo history, outlining and span indicator layers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;

namespace ActiproSoftware.SyntaxEditor
{
	public partial class Document
	{
		private string text = string.Empty;
		private int[] lineStarts;
		private bool readOnly;
		private SyntaxLanguage language;
		private TokenCollection tokens;
		private readonly DocumentLineCollection lines;
		private readonly Dictionary<int, Color> borderTopColors = new Dictionary<int, Color>();
		private readonly DocumentUndoRedo undoRedo;
		private readonly SpanIndicatorLayerCollection spanIndicatorLayers;
		private readonly OutliningManager outlining;

		/// <summary>
		/// Raised after anything that changes what a view shows.
		/// </summary>
		internal event EventHandler Changed;

		/// <summary>
		/// Raised after the undo or redo stack changed.
		/// </summary>
		internal event EventHandler UndoRedoStateChanged;

		public Document()
		{
			lines = new DocumentLineCollection(this);
			undoRedo = new DocumentUndoRedo(this);
			spanIndicatorLayers = new SpanIndicatorLayerCollection(this);
			outlining = new OutliningManager(this);
			Language = new DynamicSyntaxLanguage("PlainText", false);
		}

		/// <summary>
		/// Setting the text loads a new content: the undo history, outlining nodes, span indicators
		/// and line borders of the old one are dropped.
		/// </summary>
		public string Text
		{
			get { return text; }
			set
			{
				foreach (SpanIndicatorLayer layer in spanIndicatorLayers)
					layer.Clear();
				outlining.Clear();
				borderTopColors.Clear();
				Replace(0, text.Length, value, false);
				undoRedo.Clear();
			}
		}

		public int Length
		{
			get { return text.Length; }
		}

		public bool ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; }
		}

		public DocumentLineCollection Lines
		{
			get { return lines; }
		}

		public TokenCollection Tokens
		{
			get
			{
				if (tokens == null)
					tokens = new TokenCollection(language.Lex(text));
				return tokens;
			}
		}

		public DocumentUndoRedo UndoRedo
		{
			get { return undoRedo; }
		}

		public SpanIndicatorLayerCollection SpanIndicatorLayers
		{
			get { return spanIndicatorLayers; }
		}

		public OutliningManager Outlining
		{
			get { return outlining; }
		}

		public SyntaxLanguage Language
		{
			get { return language; }
			set
			{
				if (language != null)
					language.Updated -= new EventHandler(OnLanguageUpdated);
				language = value;
				language.Updated += new EventHandler(OnLanguageUpdated);
				OnLanguageUpdated(this, EventArgs.Empty);
			}
		}

		public void AppendText(string value)
		{
			Replace(text.Length, 0, value, true);
		}

		/// <summary>
		/// Loads a language definition (see SyntaxLanguage.LoadFromXml) and makes it this
		/// document's language.
		/// </summary>
		public void LoadLanguageFromXml(Stream stream, int reserved)
		{
			Language = SyntaxLanguage.LoadFromXml(stream);
		}

		/// <summary>
		/// The line and character of offset; an offset before the text gives (-1, -1).
		/// </summary>
		public DocumentPosition OffsetToPosition(int offset)
		{
			int line = lines.IndexOf(offset);
			return line < 0 ? new DocumentPosition(-1, -1) : new DocumentPosition(line, offset - LineStarts[line]);
		}

		internal int PositionToOffset(int line, int character)
		{
			return Math.Min(LineStarts[line] + character, lines[line].EndOffset);
		}

		internal int[] LineStarts
		{
			get
			{
				if (lineStarts == null)
				{
					List<int> starts = new List<int>();
					starts.Add(0);
					for (int i = 0; i < text.Length; i++)
						if (text[i] == '\n')
							starts.Add(i + 1);
					lineStarts = starts.ToArray();
				}
				return lineStarts;
			}
		}

		internal Dictionary<int, Color> BorderTopColors
		{
			get { return borderTopColors; }
		}

		/// <summary>
		/// Replaces length characters at offset with value, recording the change for undo when
		/// asked to.
		/// </summary>
		internal void Replace(int offset, int length, string value, bool record)
		{
			value = (value ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n');
			string removed = text.Substring(offset, length);
			text = text.Substring(0, offset) + value + text.Substring(offset + length);
			lineStarts = null;
			tokens = null;
			if (record)
				undoRedo.Record(offset, removed, value);
			language.OnDocumentTextChanged(this, new DocumentModificationEventArgs());
			OnChanged();
		}

		internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		internal void OnUndoRedoStateChanged()
		{
			if (UndoRedoStateChanged != null)
				UndoRedoStateChanged(this, EventArgs.Empty);
		}

		private void OnLanguageUpdated(object sender, EventArgs e)
		{
			tokens = null;
			OnChanged();
		}
	}

	public class DocumentLine
	{
		private readonly Document document;
		private readonly int index;

		internal DocumentLine(Document document, int index)
		{
			this.document = document;
			this.index = index;
		}

		public int StartOffset
		{
			get { return document.LineStarts[index]; }
		}

		/// <summary>
		/// The offset just after the line's last character, before its terminator.
		/// </summary>
		public int EndOffset
		{
			get
			{
				int[] starts = document.LineStarts;
				return index + 1 < starts.Length ? starts[index + 1] - 1 : document.Length;
			}
		}

		public int Length
		{
			get { return EndOffset - StartOffset; }
		}

		public string Text
		{
			get { return document.Text.Substring(StartOffset, Length); }
		}

		/// <summary>
		/// The colour of a line drawn above this line; Color.Empty draws none.
		/// </summary>
		public Color BorderTopColor
		{
			get
			{
				Color color;
				return document.BorderTopColors.TryGetValue(index, out color) ? color : Color.Empty;
			}
			set
			{
				document.BorderTopColors[index] = value;
				document.OnChanged();
			}
		}
	}

	public class DocumentLineCollection
	{
		private readonly Document document;

		internal DocumentLineCollection(Document document)
		{
			this.document = document;
		}

		public int Count
		{
			get { return document.LineStarts.Length; }
		}

		public DocumentLine this[int index]
		{
			get
			{
				if (index < 0 || index >= Count)
					throw new ArgumentOutOfRangeException("index");
				return new DocumentLine(document, index);
			}
		}

		/// <summary>
		/// The index of the line that holds offset.
		/// </summary>
		public int IndexOf(int offset)
		{
			int index = Array.BinarySearch(document.LineStarts, offset);
			return index >= 0 ? index : ~index - 1;
		}

		/// <summary>
		/// Removes the line with its terminator; the last line takes the terminator before it.
		/// </summary>
		public void RemoveAt(int index)
		{
			DocumentLine line = this[index];
			if (index + 1 < Count)
				document.Replace(line.StartOffset, line.Length + 1, string.Empty, true);
			else if (index > 0)
				document.Replace(line.StartOffset - 1, line.Length + 1, string.Empty, true);
			else
				document.Replace(0, line.Length, string.Empty, true);
		}
	}

	/// <summary>
	/// The document's undo and redo stacks of text modifications.
	/// </summary>
	public class DocumentUndoRedo
	{
		private readonly Document document;
		private readonly Stack<Modification> undoStack = new Stack<Modification>();
		private readonly Stack<Modification> redoStack = new Stack<Modification>();

		private class Modification
		{
			public int Offset;
			public string Removed;
			public string Inserted;
		}

		internal DocumentUndoRedo(Document document)
		{
			this.document = document;
		}

		public ICollection UndoStack
		{
			get { return undoStack; }
		}

		public ICollection RedoStack
		{
			get { return redoStack; }
		}

		public void Undo()
		{
			Modification modification = undoStack.Pop();
			document.Replace(modification.Offset, modification.Inserted.Length, modification.Removed, false);
			redoStack.Push(modification);
			document.OnUndoRedoStateChanged();
		}

		public void Redo()
		{
			Modification modification = redoStack.Pop();
			document.Replace(modification.Offset, modification.Removed.Length, modification.Inserted, false);
			undoStack.Push(modification);
			document.OnUndoRedoStateChanged();
		}

		internal void Record(int offset, string removed, string inserted)
		{
			Modification modification = new Modification();
			modification.Offset = offset;
			modification.Removed = removed;
			modification.Inserted = inserted;
			undoStack.Push(modification);
			redoStack.Clear();
			document.OnUndoRedoStateChanged();
		}

		internal void Clear()
		{
			undoStack.Clear();
			redoStack.Clear();
			document.OnUndoRedoStateChanged();
		}
	}

	public class DocumentModificationEventArgs : EventArgs
	{
	}

	public enum DocumentModificationType
	{
		Typing,
		DeleteKey,
		Cut,
		Paste
	}
}
