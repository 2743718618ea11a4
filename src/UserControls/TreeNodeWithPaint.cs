using System.Drawing;
using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// A tree node that a TreeViewEx draws with a coloured suffix after its text.
	/// </summary>
	public class TreeNodeWithPaint : TreeNode
	{
		private string suffix = string.Empty;
		private bool suffixVisible = true;
		private Color suffixColor = Color.Empty;

		public TreeNodeWithPaint(string text) : base(text)
		{
		}

		/// <summary>
		/// Gets/Sets the text drawn after the node's text.
		/// </summary>
		public string Suffix
		{
			get { return suffix; }
			set { suffix = value; }
		}

		/// <summary>
		/// Gets/Sets if the suffix is drawn.
		/// </summary>
		public bool SuffixVisible
		{
			get { return suffixVisible; }
			set { suffixVisible = value; }
		}

		/// <summary>
		/// Gets/Sets the colour of the suffix; Color.Empty uses the tree's ForeColor.
		/// </summary>
		public Color SuffixColor
		{
			get { return suffixColor; }
			set { suffixColor = value; }
		}
	}
}
