/*
 * Tree view with a read-only mode and owner-drawn node text, plus an optional coloured suffix
 * after the label of TreeNodeWithPaint nodes. ReadOnly greys the ForeColor and cancels selection
 * and checking, except that one selection may pass while nothing is selected if
 * EnableReadOnlyFirstSelection is set. DrawNode paints label and suffix, and the mouse handlers
 * select a node when a click lands in its bounds, which NodeBounds widens to cover the suffix.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// Summary description for TreeViewEx.
	/// </summary>
	public class TreeViewEx : TreeView
	{
		private bool readOnly = false;
		private bool enableReadOnlyFirstSelection;
				
		[Description("gets/sets the controls enable readonly selection  property")]
		[Browsable(true)]
		[Category("Behavior")]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public bool EnableReadOnlyFirstSelection
		{
			get
			{
				return this.enableReadOnlyFirstSelection;
			}
			set
			{
				this.enableReadOnlyFirstSelection = value;
			}
		}

		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Category("Behavior")]
		[Description("gets/sets the controls readonly property")]
		public bool ReadOnly
		{
			get
			{
				return this.readOnly;
			}
			set
			{
				this.readOnly = value;
				// Turning read-only off sets ControlText, not whatever colour the tree had before.
				if (readOnly)
					this.ForeColor = SystemColors.GrayText;
				else
					this.ForeColor = SystemColors.ControlText;
			}
		}

		protected override void OnBeforeSelect(TreeViewCancelEventArgs e) 
		{
			// With ReadOnly and EnableReadOnlyFirstSelection both true, the first selection passes
			// while SelectedNode is null and every later one is cancelled, including ones made
			// from code.
			if (!ReadOnly || (SelectedNode == null && EnableReadOnlyFirstSelection) )
				base.OnBeforeSelect(e);
			else
				e.Cancel = true;
		}

		protected override void OnBeforeCheck(TreeViewCancelEventArgs e) 
		{
			if (ReadOnly)
				e.Cancel = true;
			else
				base.OnBeforeCheck(e);
		}
		public TreeViewEx()
		{
			DrawMode = TreeViewDrawMode.OwnerDrawText;
			DrawNode += new DrawTreeNodeEventHandler(TreeViewEx_DrawNode);
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			// Any node click selects it, right clicks included; the change still goes through
			// OnBeforeSelect, so the read-only rules hold.
			SelectedNode = e.Node;
			base.OnNodeMouseClick(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Native node bounds cover only the label, so a click on a TreeNodeWithPaint's suffix
			// selects the node through the widened NodeBounds.
			TreeNode node = GetNodeAt(e.X, e.Y);
			if (node is TreeNodeWithPaint)			
				if (NodeBounds((TreeNodeWithPaint)node).Contains(e.X, e.Y))
					SelectedNode = node;
			
			base.OnMouseDown(e);
		}

		private void TreeViewEx_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{			
			// Measuring and drawing need a font, so a node without one is given the tree's font
			// for good.
			if (e.Node.NodeFont == null) 
				e.Node.NodeFont = Font;
			
			Brush backgroundBrush = SystemBrushes.Window;
			// Disabled or read-only trees draw their text grey, as their ForeColor says.
			Brush foregroundBrush = (!Enabled || ReadOnly) ? SystemBrushes.GrayText : SystemBrushes.WindowText;
			
			// A selected node is highlighted only while the tree has focus; otherwise it gets a
			// Control-coloured background and keeps its normal text colour.
			if ((e.State & TreeNodeStates.Selected) != 0)
			{
				if ((e.State & TreeNodeStates.Focused) != 0) 
				{
					backgroundBrush = SystemBrushes.Highlight;
					foregroundBrush = SystemBrushes.HighlightText;
				} 
				else
				{
					backgroundBrush = SystemBrushes.Control;
				}
			}
			
			// The background spans only the measured label width, not e.Bounds, and the suffix
			// starts at its right edge.
			RectangleF rectangle = new RectangleF(e.Bounds.X, e.Bounds.Y, e.Graphics.MeasureString(e.Node.Text, e.Node.NodeFont).Width, e.Bounds.Height);

			e.Graphics.FillRectangle(backgroundBrush, rectangle);
			e.Graphics.DrawString(e.Node.Text, e.Node.NodeFont, foregroundBrush, rectangle);
			if (e.Node is TreeNodeWithPaint)
			{
				TreeNodeWithPaint node = (TreeNodeWithPaint)e.Node;
				if (node.SuffixVisible && node.Suffix != string.Empty)
				{
					if (node.NodeFont == null) 
						node.NodeFont = Font;
					// The suffix colour falls back to the tree's ForeColor when SuffixColor is
					// Empty, and turns grey when the tree is disabled or read-only.
					Color borderColor = node.SuffixColor != Color.Empty ? node.SuffixColor : node.TreeView.ForeColor;
					if (!Enabled || ReadOnly)
						borderColor = SystemColors.GrayText;
					
					SolidBrush suffixBrush = new SolidBrush(borderColor);
					e.Graphics.DrawString(node.Suffix, node.NodeFont, suffixBrush, rectangle.Right, e.Bounds.Top);

					suffixBrush.Dispose();
				}
			}							
		}

		private Rectangle NodeBounds(TreeNodeWithPaint node)
		{
			Rectangle bounds = node.Bounds;			
			if (node.Suffix != null && node.Suffix != string.Empty)
			{
				if (node.NodeFont == null) 
					node.NodeFont = node.TreeView.Font;
				Graphics g = CreateGraphics();
				// Six pixels pad the measured suffix width; for a 40-pixel suffix labelWidth is
				// 46, the offset moves the box 23 right and the inflate adds 23 on each side, so
				// the left edge stays and the right edge grows by 46.
				int labelWidth = (int)g.MeasureString(node.Suffix, node.NodeFont).Width + 6;				
				bounds.Offset(labelWidth / 2, 0);
				bounds = Rectangle.Inflate(bounds, labelWidth / 2, 0);
				g.Dispose();
			}
			return bounds;
		}				  
	}
}
