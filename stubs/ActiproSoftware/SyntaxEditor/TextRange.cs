// Stand-in for the ActiproSoftware SyntaxEditor: a range of document offsets.
namespace ActiproSoftware.SyntaxEditor
{
	public struct TextRange
	{
		private readonly int startOffset;
		private readonly int endOffset;

		public TextRange(int startOffset, int endOffset)
		{
			this.startOffset = startOffset;
			this.endOffset = endOffset;
		}

		public int StartOffset
		{
			get { return startOffset; }
		}

		public int EndOffset
		{
			get { return endOffset; }
		}

		public int Length
		{
			get { return endOffset - startOffset; }
		}
	}

	/// <summary>
	/// A line and character position in a document, both zero based.
	/// </summary>
	public class DocumentPosition
	{
		private readonly int line;
		private readonly int character;

		public DocumentPosition(int line, int character)
		{
			this.line = line;
			this.character = character;
		}

		public int Line
		{
			get { return line; }
		}

		public int Character
		{
			get { return character; }
		}

		public int CompareTo(DocumentPosition other)
		{
			return line != other.line ? line.CompareTo(other.line) : character.CompareTo(other.character);
		}
	}
}
