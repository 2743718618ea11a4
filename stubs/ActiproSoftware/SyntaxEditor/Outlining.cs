// Stand-in for the ActiproSoftware SyntaxEditor outlining: a tree of collapsible text ranges.
using System;
using System.Collections;
using System.Collections.Generic;

namespace ActiproSoftware.SyntaxEditor
{
	public enum OutliningMode
	{
		None,
		Automatic,
		Manual
	}

	/// <summary>
	/// Data a parser attaches to an outlining node.
	/// </summary>
	public interface IOutliningNodeParseData
	{
	}

	public class OutliningNode : IEnumerable
	{
		private readonly Document document;
		private readonly int startOffset;
		private readonly int endOffset;
		private readonly List<OutliningNode> children = new List<OutliningNode>();
		private bool expanded = true;
		private string collapsedText = "...";

		internal OutliningNode(Document document, int startOffset, int endOffset)
		{
			this.document = document;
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

		public TextRange TextRange
		{
			get { return new TextRange(startOffset, endOffset); }
		}

		public bool Expanded
		{
			get { return expanded; }
		}

		/// <summary>
		/// The text drawn after the node's first line while it is collapsed.
		/// </summary>
		public string CollapsedText
		{
			get { return collapsedText; }
			set { collapsedText = value; }
		}

		public int Count
		{
			get { return children.Count; }
		}

		public OutliningNode this[int index]
		{
			get { return children[index]; }
		}

		internal List<OutliningNode> Children
		{
			get { return children; }
		}

		public IEnumerator GetEnumerator()
		{
			return children.GetEnumerator();
		}

		public void ToggleExpansion()
		{
			expanded = !expanded;
			document.OnChanged();
		}

		/// <summary>
		/// The deepest node at or below this one that holds offset (its start included, its end
		/// not), or null when this node does not hold it.
		/// </summary>
		public OutliningNode FindNode(int offset)
		{
			if (offset < startOffset || offset >= endOffset)
				return null;
			foreach (OutliningNode child in children)
			{
				OutliningNode found = child.FindNode(offset);
				if (found != null)
					return found;
			}
			return this;
		}

		public void CollapseDescendants()
		{
			SetDescendants(false);
			document.OnChanged();
		}

		public void ExpandDescendants()
		{
			SetDescendants(true);
			document.OnChanged();
		}

		private void SetDescendants(bool value)
		{
			foreach (OutliningNode child in children)
			{
				child.expanded = value;
				child.SetDescendants(value);
			}
		}
	}

	/// <summary>
	/// The outlining of a document: its root node holds the whole text.
	/// </summary>
	public class OutliningManager
	{
		private readonly Document document;
		private OutliningNode rootNode;
		private OutliningMode mode = OutliningMode.Automatic;

		internal OutliningManager(Document document)
		{
			this.document = document;
			Clear();
		}

		public OutliningMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}

		public OutliningNode RootNode
		{
			get { return rootNode; }
		}

		/// <summary>
		/// Adds a node for the range under the deepest node that holds it, taking in the nodes
		/// that the range holds.
		/// </summary>
		public OutliningNode Add(IOutliningNodeParseData parseData, int startOffset, int endOffset)
		{
			OutliningNode parent = rootNode;
			for (bool deeper = true; deeper; )
			{
				deeper = false;
				foreach (OutliningNode child in parent.Children)
				{
					if (child.StartOffset <= startOffset && endOffset <= child.EndOffset)
					{
						parent = child;
						deeper = true;
						break;
					}
				}
			}
			OutliningNode node = new OutliningNode(document, startOffset, endOffset);
			int index = 0;
			while (index < parent.Children.Count && parent.Children[index].StartOffset < startOffset)
				index++;
			while (index < parent.Children.Count && parent.Children[index].EndOffset <= endOffset)
			{
				node.Children.Add(parent.Children[index]);
				parent.Children.RemoveAt(index);
			}
			parent.Children.Insert(index, node);
			document.OnChanged();
			return node;
		}

		internal void Clear()
		{
			rootNode = new OutliningNode(document, 0, int.MaxValue);
		}
	}
}
